/*
 * Starts each given item type at level index 0 with a count of 0; a repeated type just sets the
 * same entries again.
 */
using System.Collections.Generic;

//玩家道具的等级和数量
public class ItemRunningData
{
    public Dictionary<int, int> ItemTypeLevelMap = new Dictionary<int, int>();  //等级序号，0为1级
    public Dictionary<int, int> ItemCountMap = new Dictionary<int, int>();

    public ItemRunningData(IEnumerable<int> _itemTypes)
    {
        foreach (int itemType in _itemTypes)
        {
            ItemTypeLevelMap[itemType] = 0;
            ItemCountMap[itemType] = 0;
        }
    }
}
