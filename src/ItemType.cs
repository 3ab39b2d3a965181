/*
 * Item kinds as int constants from 1 to 6; Scene and MagicBoxManager treat 1 to 3 as the start
 * items.
 */
namespace GameLogicNew.ItemLogic
{
    //道具类型
    public static class ItemType
    {
        public const int IBMoreHP = 1;      //开局加血
        public const int IBDash = 2;        //开局冲刺
        public const int IBPlane = 3;       //开局飞行
        public const int ICPMagnet = 4;     //磁铁
        public const int ICPBoxFever = 5;   //魔法宝箱
        public const int ICPLottery = 6;    //幸运抽奖
    }
}
