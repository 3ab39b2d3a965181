/*
 * Item tables. ItemInfoMap gives one ItemInfo per ItemType, with name, text, sprite, unit price
 * and a cap of five held. ItemConfigMap gives each item the same three levels: upgrade prices 0,
 * 500 and 1000; CDs of 10, 8 and 6 s; rank CDs of 15, 12 and 9 s; and effect values of 100, 150
 * and 200.
 */
using System.Collections.Generic;
using ConfigData;
using GameLogicNew.ItemLogic;

//道具配置表
public class ItemConfig
{
    public Dictionary<int, ItemInfo> ItemInfoMap = new Dictionary<int, ItemInfo>()
    {
        { ItemType.IBMoreHP, new ItemInfo("生命", "开局多一条命", "Item_MoreHP", CURRENCY_TYPE.GOLD, 200, 5) },
        { ItemType.IBDash, new ItemInfo("冲刺", "开局冲刺一段路", "Item_Dash", CURRENCY_TYPE.GOLD, 300, 5) },
        { ItemType.IBPlane, new ItemInfo("飞行", "开局飞过一段路", "Item_Plane", CURRENCY_TYPE.GEM, 2, 5) },
        { ItemType.ICPMagnet, new ItemInfo("磁铁", "吸走身边的金币", "Item_Magnet", CURRENCY_TYPE.GOLD, 200, 5) },
        { ItemType.ICPBoxFever, new ItemInfo("魔法宝箱", "宝箱开出更多道具", "Item_BoxFever", CURRENCY_TYPE.GOLD, 300, 5) },
        { ItemType.ICPLottery, new ItemInfo("幸运抽奖", "抽中好奖的机会更多", "Item_Lottery", CURRENCY_TYPE.GOLD, 300, 5) },
    };

    //每个道具的等级：升级价格、关卡CD、排位赛CD、效果值
    public Dictionary<int, List<ItemInfoAdvance>> ItemConfigMap = new Dictionary<int, List<ItemInfoAdvance>>();

    public ItemConfig()
    {
        // The field initializer has already filled ItemInfoMap before the constructor body runs,
        // so its keys are available here.
        foreach (int itemType in ItemInfoMap.Keys)
        {
            ItemConfigMap[itemType] = new List<ItemInfoAdvance>()
            {
                new ItemInfoAdvance(0, 10f, 15f, 100f),
                new ItemInfoAdvance(500, 8f, 12f, 150f),
                new ItemInfoAdvance(1000, 6f, 9f, 200f),
            };
        }
    }
}
