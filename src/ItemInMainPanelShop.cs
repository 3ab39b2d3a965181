/*
 * An in-game item button: it buys items through the shared shop base, applies the item through
 * RoleRunLogic when used, starts a cooldown timer in level or rank mode, and tracks the running
 * effect in a ProgressCntrol. The owner must call CallUpdate each frame; it advances the effect
 * and pauses the cooldown while the game is paused. The cooldown's callback clears BInCD, and its
 * progress drives the cdSpr fill.
 */
using GameEnum;
using UnityEngine;

public class ItemInMainPanelShop : ItemInShopBase
{
    public UILabel CandyRMBNumber;
    private ProgressTimer cdTimer;
    [SerializeField]
    private UISprite cdSpr;

    private ProgressCntrol pc;


    public override void Init()
    {
        base.Init();
        initCD();
     
    }
    void Start()
    {

    }

    public void Show(bool _state)
    {
        if (_state)
        {//显示道具
            // Reports the price of the PayType.Item6 shop entry to CollectManager each time the
            // button is shown.
            Singleton<CollectManager>.Instance.GemNeedShow(PayManager.m_pIns.ShopItemMap[PayType.Item6].Value);
        }
        gameObject.SetActive(_state);
    }

    /// <summary>
    /// Returns the held count whether or not the purchase went through.
    /// </summary>
    public virtual int Invoke_BuyBeginItem()
    {
        if (ItemClassManager.m_pIns.CouldGetItem(CurItemType, 1) && this.couldBuyIPItem(CurItemType))
        {
            Singleton<AchieveCollectManager>.Instance.MonitorBuyProp(CurItemType);

            if (!ItemClassManager.m_pIns.GetItem(CurItemType, 1, false))
            {
                MyDebug.LogError("Item count has been Max!!");
            }
        }
        return ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType);
    }

    /// <summary>
    /// Couldbuy the ip item.
    /// </summary>
    /// <returns><c>true</c>, if ip item was couldbuyeded, <c>false</c> otherwise.</returns>
    /// <param name="_itemType">Item type.</param>
    protected override bool couldBuyIPItem(int _itemType, int _itemNum = 1)
    {
        bool tempState = base.couldBuyIPItem(_itemType, _itemNum);

        if (tempState)
        {
            SoundController.m_pIns.PlaySoundByName("GetProp");
        }

        return tempState;
    }

    //设置为-2表示道具使用失败，在CD中
    public virtual int UseBeginItem()
    {
        if (BInCD)
        {
            return -2;
        }
        int surplusNumber = -1;
        if (pc != null && !pc.IsFinish())
        {
            return ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType);
        }
        ResetEffectProgress();
        if ( RoleRunLogic.m_pIns.UseItem(CurItemType))
        {
            surplusNumber = ItemClassManager.m_pIns.GetItemSurplusNumber(CurItemType);

            int tempLv = ItemClassManager.m_pIns.ItemRunningObj.ItemTypeLevelMap[CurItemType];
            GameLogicNew.ItemLogic.ItemInfoAdvance _itemInfoAdvance = ItemClassManager.m_pIns.ItemConfigObj.ItemConfigMap[CurItemType][tempLv];
            
            // Cooldown length comes from CD in level mode and CD4Rank in rank mode; in any other
            // mode no timer starts and BInCD stays false.
            if (Singleton<GameModeControl>.Instance.IsInLevelMode())
            {
                BInCD = true;
                if (cdTimer == null)
                {
                    cdTimer = new ProgressTimer(DRIVE_TYPE.ONCE, _itemInfoAdvance.CD, cdCallBack);
                }
                else
                {
                    cdTimer.Reset(DRIVE_TYPE.ONCE, _itemInfoAdvance.CD, cdCallBack);
                }
                cdTimer.OnProgressChange = progressChange;
                cdTimer.StartCount();
            }else if (Singleton<GameModeControl>.Instance.IsInRankMode())
            {
                BInCD = true;
                if (cdTimer == null)
                {
                    cdTimer = new ProgressTimer(DRIVE_TYPE.ONCE, _itemInfoAdvance.CD4Rank, cdCallBack);
                }
                else
                {
                    cdTimer.Reset(DRIVE_TYPE.ONCE, _itemInfoAdvance.CD4Rank, cdCallBack);
                }
                cdTimer.OnProgressChange = progressChange;
                cdTimer.StartCount();
            }

            pc = new ProgressCntrol(CurItemType, _itemInfoAdvance.EffectValue);
        }
        return surplusNumber;
    }

    public bool BInCD
    {
        get;
        private set;
    }

    private void cdCallBack()
    {
        BInCD = false;
    }

    /// <summary>
    /// The overlay shrinks as the timer advances; for example, progress 0.25 leaves a fill of 0.75.
    /// </summary>
    private void progressChange(float _progress)
    {
        cdSpr.fillAmount = 1 - _progress;
    }

    public void ResetProgress()
    {
        cdSpr.fillAmount = 0;
        initCD();
    }

    /// <summary>
    /// Detaches the fill callback and pauses any existing timer, then clears the cooldown flag so
    /// UseBeginItem can run again.
    /// </summary>
    private void initCD()
    {
        if (cdTimer != null)
        {
            cdTimer.OnProgressChange = null;
            cdTimer.PauseCount(true);
        }
        
        BInCD = false;
    }

    public void ResetEffectProgress()
    {
        if (pc != null)
        {
            pc.Finish();
            pc = null;
        }
    }

    public void CallUpdate()
    {
        if (pc != null && !GameUIController.m_pIns.m_PauseGame)
        {
            pc.Update(0f);
        }

        if (cdTimer != null)
        {
            cdTimer.PauseCount(GameUIController.m_pIns.m_PauseGame);
        }
        
    }

    /// <summary>
    /// pc is set only after a successful UseBeginItem and is cleared by ResetEffectProgress, so
    /// call this and IsFinish only while an effect exists.
    /// </summary>
    public virtual void AddCondition(float _deltaCondition)
    {
        pc.AddCondition(_deltaCondition);
    }

    public virtual bool IsFinish()
    {
        return pc.IsEnd();
    }
}
