/*
 * Shop entries for items: a shared base fills in the cost, name and description from
 * ItemClassManager and spends currency on a purchase. A derived pre-run entry lets the player
 * toggle an item on, and buys one when none is held. The toggle state goes to OnItemUseState and
 * the background sprite on every assignment, and IsItemUse reads and clears it in one step. Update
 * polls the held count and redraws the count label and plus sign only when the count changes.
 */
using System;
using GameEnum;
using UnityEngine;

public abstract class ItemInShopBase : MonoBehaviour
{
    public int CurItemType;
    public CurrencyTypeValuePair[] CurrencyNeed;

    public UISprite CurrencyIcon;
    public UILabel CurrencyValue;
    public UILabel ItemName;
    public UILabel ItemDesc;
    public UISprite ItemBg;

    public virtual void Init()
    {
        CurrencyNeed = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase(CurItemType);

        // Only the first currency pair is shown, so the cost array must hold at least one entry; a
        // gold cost picks the gold sprite and any other type picks the gem sprite.
        CurrencyIcon.spriteName = (CurrencyNeed[0].CurrencyType == CURRENCY_TYPE.GOLD) ? "Store_Gold" : "Store_Gem";
        ExMethod.SetText(CurrencyValue, "X" + CurrencyNeed[0].CurrencyValue);

        ExMethod.SetText(ItemName, ItemClassManager.m_pIns.GetItemName(CurItemType));
        ExMethod.SetText(ItemDesc, ItemClassManager.m_pIns.GetItemDesc(CurItemType));
    }


    /// <summary>
    /// Despite the check-like name, a true result means the cost for _itemNum items has already
    /// been taken from CurrencyInfoMap, the purchase sound played and the buy recorded; on false
    /// nothing is spent and only the button sound plays.
    /// </summary>
    protected virtual bool couldBuyIPItem(int _itemType, int _itemNum = 1)
    {
        CurrencyTypeValuePair[] tempCurrencyTypeValuePairs = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase(_itemType, _itemNum);

        if (!ExMethod.IsCurrencyEnough(GameRunningData.m_pIns.CurrencyInfoMap, tempCurrencyTypeValuePairs))
        {//金额不足
            SoundController.m_pIns.PlaySoundByName("Button");
            return false;
        }
        ExMethod.UseCurrency(GameRunningData.m_pIns.CurrencyInfoMap, tempCurrencyTypeValuePairs);
        SoundController.m_pIns.PlaySoundByName("GetProp");
        //买道具统计
        Singleton<CollectManager>.Instance.ItemBuy(_itemType);
        return true;
    }
}

public class BeginItemInShop : ItemInShopBase
{
    public UILabel SurplusNumber;
    [SerializeField]
    private UISprite addSprite;
    private bool useThisItem;
    public Action<int, bool> OnItemUseState;
    /// <summary>
    /// Starts at -1 so the first Update differs from the real count and draws the labels.
    /// </summary>
    private int lastCount = -1;

    public bool UseThisItem
    {
        get
        {
            return useThisItem;
        }
        // The callback and the background update run on every assignment, even when the value is
        // unchanged, so setting false in Init still notifies listeners.
        private set
        {
            if(useThisItem != value)
            {
                useThisItem = value;    
            }
            
            if (OnItemUseState != null)
            {
                OnItemUseState(CurItemType, useThisItem);
            }
            ItemBg.gameObject.SetActive(useThisItem);
        }
    }

    public override void Init()
    {
        base.Init();
        ExMethod.SetText(ItemDesc, "点击图标使用道具");
        UseThisItem = false;  
    }

    /// <summary>
    /// A tap turns off an active item. Otherwise the item turns on if one is held; if none is held,
    /// one unit is bought (spending currency) and then added to the stock with GetItem.
    /// </summary>
    public virtual void Invoke_UseBeginItem()
    {
        if(UseThisItem)
        {
            UseThisItem = false;
        }
        else if (ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType) > 0)
        {
            UseThisItem = true;
        }
        else if (couldBuyIPItem(CurItemType))
        {
            UseThisItem = true;
            ItemClassManager.m_pIns.GetItem(CurItemType, 1, false);
        }

    }

    public  virtual void Invoke_BuyBeginItem()
    {
        if (ItemClassManager.m_pIns.CouldGetItem(CurItemType, 1) && this.couldBuyIPItem(CurItemType, 1))
        {
            if (!ItemClassManager.m_pIns.GetItem(CurItemType, 1, false))
            {
                MyDebug.LogError("Item count has been Max!!");
            }
        }
    }

    /// <summary>
    /// Same as the base purchase, with the buy also reported to AchieveCollectManager.
    /// </summary>
    protected override bool couldBuyIPItem(int _itemType, int _itemNum = 1)
    {
        CurrencyTypeValuePair[] tempCurrencyTypeValuePairs = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase(_itemType, _itemNum);

        if (!ExMethod.IsCurrencyEnough(GameRunningData.m_pIns.CurrencyInfoMap, tempCurrencyTypeValuePairs))
        {//金额不足
            SoundController.m_pIns.PlaySoundByName("Button");
            return false;
        }
        ExMethod.UseCurrency(GameRunningData.m_pIns.CurrencyInfoMap, tempCurrencyTypeValuePairs);
        SoundController.m_pIns.PlaySoundByName("GetProp");
        //买道具统计
        Singleton<CollectManager>.Instance.ItemBuy(_itemType);
        Singleton<AchieveCollectManager>.Instance.MonitorBuyProp(_itemType);
        return true;
    }

    void Update()
    {
        int curCount = ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType);

        if (lastCount != curCount)
        {
            lastCount = curCount;
            ExMethod.SetText(SurplusNumber, curCount);
            addSprite.gameObject.SetActive(0 == curCount);//数量为0时显示加号
            SurplusNumber.transform.parent.gameObject.SetActive(0 != curCount);
            
        }
    }

    /// <summary>
    /// Reading this consumes the toggle: a true result resets UseThisItem to false, which fires
    /// OnItemUseState, so a second read returns false.
    /// </summary>
    public bool IsItemUse
    {
        get
        {
            if(UseThisItem)
            {
                UseThisItem = false;
                return true;
            }
            return false;
        }
    }
}
