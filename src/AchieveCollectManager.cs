/*
 * Counts purchases per item type. MonitorBuyProp reads the current count, which is zero for a type
 * never seen, and stores that count plus one.
 */
using System.Collections.Generic;

//成就统计
public class AchieveCollectManager
{
    public Dictionary<int, int> BuyPropCountMap = new Dictionary<int, int>();

    private AchieveCollectManager()
    {
    }

    public void MonitorBuyProp(int _itemType)
    {
        int count;
        BuyPropCountMap.TryGetValue(_itemType, out count);
        BuyPropCountMap[_itemType] = count + 1;
    }
}
