/*
 * One level of an item, holding its upgrade price, two cooldowns and effect value as passed in.
 * ItemConfig makes three per item, with index 0 as the first level.
 */
namespace GameLogicNew.ItemLogic
{
    //道具的一个等级
    public class ItemInfoAdvance
    {
        public int UpgradePrice;    //升到此级的金币
        public float CD;            //关卡模式的CD
        public float CD4Rank;       //排位赛的CD
        public float EffectValue;   //效果值

        public ItemInfoAdvance(int _upgradePrice, float _cd, float _cd4Rank, float _effectValue)
        {
            UpgradePrice = _upgradePrice;
            CD = _cd;
            CD4Rank = _cd4Rank;
            EffectValue = _effectValue;
        }
    }
}
