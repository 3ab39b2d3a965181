/*
 * Enum sets shared across the game, in three namespaces and the global one. Most take default
 * values from 0 in declared order, so reordering members changes their numbers. CK_ChefType starts
 * at 1, giving Chef_Noodle 1 through Chef_Tea 6. CK_MenuType members carry Description attributes
 * that ExMethod.GetDesc reads, and Scene assigns PANEL_NAME values to its panels.
 */
using System.ComponentModel;

namespace GameEnum
{
    public enum GAME_MODE
    {
        RANK_MODE,
        LEVEL_MODE,
        ENDLESS_MODE,
        PK_MODE,
        QINZI_MODE,
    }

    public enum DRIVE_TYPE
    {
        ONCE,           //计时一次
    }

    public enum TUTORIAL_STAGE
    {
        LV_2,
    }

    public enum StudyItemType
    {
        LANTERN,
    }

    public enum RoadShapeType
    {
        ROAD_NORMAL,
        ROAD_SNOW,
    }
}

namespace GameLogicNew.RoleLogicNew
{
    public enum RolePropertyType
    {
        HP,
    }
}

public enum CURRENCY_TYPE
{
    GOLD,
    GEM,
}

public enum PANEL_NAME
{
    ITEMBEGIN_PANEL,
    MAIN_PANEL,
    PAUSE_PANEL,
    PAN_KITCHEN,
    POWERUPS_PANEL,
    UPGRADE_PANEL,
}

public enum EFFECT_TYPE
{
    EFFECT_POWERUP,
    EFFECT_ROLELEVELUP,
    EFFECT_ROLELEVELUP2,
}

public enum PayType
{
    Item4,          //一键升级
    Item6,          //钻石
}

public enum OptionItem
{
    Gold,
    Candy,
}

public enum CK_ChefType
{
    Chef_Noodle = 1,
    Chef_Dumpling,
    Chef_Hotpot,
    Chef_Roast,
    Chef_Dessert,
    Chef_Tea,
}

//摆盘菜品
public enum CK_MenuType
{
    [Description("红烧肉")]
    Menu_Pork,
    [Description("糖醋鱼")]
    Menu_Fish,
}

public enum DB_ENV
{
    ENV_DEV,
    ENV_PRD,
}

public enum PAY_CHANNEL
{
    PC_THREENET,
    PC_APPLE,
}

public enum MOBILE_TYPE
{
    MT_CHINA_MOBILE,
    MT_CHINA_UNICOM,
    MT_CHINA_TELECOM,
}
