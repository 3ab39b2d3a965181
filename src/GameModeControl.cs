/*
 * Holds the current and previous game mode behind plain properties, and offers one check per mode
 * that compares CurGameMode against a single GAME_MODE value.
 */
using GameEnum;

public class GameModeControl
{
    private GAME_MODE lastGameMode;
    private GAME_MODE curGameMode;

    /// <summary>
    /// Private constructor; the shown callers reach the instance through
    /// Singleton&lt;GameModeControl&gt;.Instance.
    /// </summary>
    private GameModeControl()
    {

    }

    /// <summary>
    /// LastGameMode is only stored here; ItemBeginPanelLogic copies it back into CurGameMode when a
    /// run starts from its panel in level mode.
    /// </summary>
    public GAME_MODE LastGameMode
    {
        get
        {
            return lastGameMode;
        }
        set
        {
            lastGameMode = value;
        }
    }
    public GAME_MODE CurGameMode
    {
        get
        {
            return curGameMode;
        }
        set
        {
            curGameMode = value;
        }
    }

    /// <summary>
    /// 是否是在排位赛模式中
    /// </summary>
    public bool IsInRankMode()
    {
        return CurGameMode == GAME_MODE.RANK_MODE;
    }

    /// <summary>
    /// 是否是在关卡模式中
    /// </summary>
    public bool IsInLevelMode()
    {
        return CurGameMode == GAME_MODE.LEVEL_MODE;
    }

    /// <summary>
    /// 是否是在无尽模式中
    /// </summary>
    public bool IsInEndlessMode()
    {
        return CurGameMode == GAME_MODE.ENDLESS_MODE;
    }

    /// <summary>
    /// 是否是在多人PK模式中
    /// </summary>
    public bool IsInPKMode()
    {
        return CurGameMode == GAME_MODE.PK_MODE;
    }

    /// <summary>
    /// 是否是在勤子模式中
    /// </summary>
    public bool IsInQinZiMode()
    {
        return CurGameMode == GAME_MODE.QINZI_MODE;
    }
 }
