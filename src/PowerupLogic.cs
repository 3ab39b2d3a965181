/*
 * Decides whether an item can be upgraded: it must not be at max level, and the currency must
 * cover the next upgrade. It then pays for the upgrade and counts upgradable items over
 * ItemInfoMap's keys.
 */
using System.Collections.Generic;
using ConfigData;

//道具升级
public class PowerupLogic
{
    private PowerupLogic()
    {
    }

    public Dictionary<int, ItemInfo> ItemInfoMap
    {
        get
        {
            return ItemClassManager.m_pIns.ItemConfigObj.ItemInfoMap;
        }
    }

    //未满级且钱够
    public bool WhetherCouldUpgradeItem(int _itemType)
    {
        return !ItemClassManager.m_pIns.IsMaxLevel(_itemType)
            && ExMethod.IsCurrencyEnough(GameRunningData.m_pIns.CurrencyInfoMap, ItemClassManager.m_pIns.GetCurrencyNeed4Upgrade(_itemType));
    }

    //可以升级则付钱
    public bool CouldUpgradeItem(int _itemType)
    {
        // The check runs again before paying, so this method never spends currency on a max-level
        // or unaffordable item.
        if (!WhetherCouldUpgradeItem(_itemType))
        {
            return false;
        }
        ExMethod.UseCurrency(GameRunningData.m_pIns.CurrencyInfoMap, ItemClassManager.m_pIns.GetCurrencyNeed4Upgrade(_itemType));
        return true;
    }

    public int GetCouldUpgradeItemNumber()
    {
        int number = 0;
        // Counts each configured item type once. An empty map gives 0.
        foreach (int itemType in ItemInfoMap.Keys)
        {
            if (WhetherCouldUpgradeItem(itemType))
            {
                number++;
            }
        }
        return number;
    }
}
