/*
 * Holds the item catalogue and the player's per-item counts and levels, both made in Awake, and
 * answers prices, names, holdings and upgrades from them. Every query indexes the maps by item
 * type, so an unknown type throws KeyNotFoundException. Purchases pass through CouldGetItem, which
 * GetItem checks before adding. Levels are stored from 0 and shown from 1, and upgrades stop at
 * the last entry of the item's level list.
 */
using System.Collections.Generic;
using GameLogicNew.ItemLogic;
using UnityEngine;

public class ItemClassManager : MonoBehaviour
{
    /// <summary>
    /// Points at the last instance to wake; it stays null until Awake has run.
    /// </summary>
    public static ItemClassManager m_pIns = null;
    public ItemConfig ItemConfigObj;
    public ItemRunningData ItemRunningObj;

    void Awake()
    {
        m_pIns = this;
        ItemConfigObj = new ItemConfig();
        // The running data is given the catalogue's item types, so the config has to be built
        // first; in the other order ItemConfigObj would still be null here.
        ItemRunningObj = new ItemRunningData(ItemConfigObj.ItemInfoMap.Keys);
    }

    public CurrencyTypeValuePair[] GetCurrencyNeed4Purchase(int _itemType, int _itemNum = 1)
    {
        CurrencyTypeValuePair price = ItemConfigObj.ItemInfoMap[_itemType].Price;
        // The price scales in one currency: a unit price of 300 gold with _itemNum 2 gives one
        // pair of 600 gold, and the default of 1 gives the unit price.
        return new CurrencyTypeValuePair[] { new CurrencyTypeValuePair(price.CurrencyType, price.CurrencyValue * _itemNum) };
    }

    public string GetItemName(int _itemType)
    {
        return ItemConfigObj.ItemInfoMap[_itemType].Name;
    }

    public string GetItemDesc(int _itemType)
    {
        return ItemConfigObj.ItemInfoMap[_itemType].Desc;
    }

    public int GetItemSurplusNumber(int _itemType)
    {
        return ItemRunningObj.ItemCountMap[_itemType];
    }

    //再加_itemNum个不超过最多持有数
    public bool CouldGetItem(int _itemType, int _itemNum)
    {
        // With 4 held and a most held of 5, adding 1 passes (5 <= 5) and adding 2 fails.
        return ItemRunningObj.ItemCountMap[_itemType] + _itemNum <= ItemConfigObj.ItemInfoMap[_itemType].MaxCount;
    }

    //超过最多持有数则不加，返回false
    public bool GetItem(int _itemType, int _itemNum, bool _isReward)
    {
        // A refusal leaves the count as it was, so a caller can take payment only after a true
        // result.
        if (!CouldGetItem(_itemType, _itemNum))
        {
            return false;
        }
        ItemRunningObj.ItemCountMap[_itemType] += _itemNum;
        return true;
    }

    //升到下一级的价格
    public CurrencyTypeValuePair[] GetCurrencyNeed4Upgrade(int _itemType)
    {
        List<ItemInfoAdvance> levels = ItemConfigObj.ItemConfigMap[_itemType];
        // The next index is clamped to the last entry, so at the top level the top entry's price
        // comes back again: with 3 levels and index 2, next is min(3, 2) = 2.
        int next = System.Math.Min(ItemRunningObj.ItemTypeLevelMap[_itemType] + 1, levels.Count - 1);
        return new CurrencyTypeValuePair[] { new CurrencyTypeValuePair(CURRENCY_TYPE.GOLD, levels[next].UpgradePrice) };
    }

    public int GetCurLevel(int _itemType)
    {
        // Index 0 reads as level 1.
        return ItemRunningObj.ItemTypeLevelMap[_itemType] + 1;
    }

    public bool IsMaxLevel(int _itemType)
    {
        // A list of 3 levels tops out at index 2.
        return ItemRunningObj.ItemTypeLevelMap[_itemType] >= ItemConfigObj.ItemConfigMap[_itemType].Count - 1;
    }

    public void UpgradeItem(int _itemType)
    {
        // At the top level this does nothing; no gold is taken here, so callers charge for the
        // upgrade themselves.
        if (!IsMaxLevel(_itemType))
        {
            ItemRunningObj.ItemTypeLevelMap[_itemType]++;
        }
    }
}
