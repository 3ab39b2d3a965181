/*
 * Tests start a run from the item panel and check what the start changes in items, camera, music,
 * characters and game mode. The start helper sets the last mode to endless, plays the menu music,
 * gives three lanterns and chooses the dash before Invoke_StartGame, so each assertion reads an
 * effect of that one call.
 */
using GameEnum;
using GameLogicNew.ItemLogic;
using UnityEngine;
using Xunit;

// Starting a run from the pre-game item panel.
public class StartGameTests
{
    private static void start(GAME_MODE _mode)
    {
        Play.Start();
        Singleton<GameModeControl>.Instance.LastGameMode = GAME_MODE.ENDLESS_MODE;
        Singleton<GameModeControl>.Instance.CurGameMode = _mode;
        SoundPlayerController.m_pIns.FadeSoundByType("MenuMusic");
        // These three lanterns become the run's lantern count, checked in the first test.
        GameRunningData.m_pIns.CollectionManager.PersistantCollectionMap[StudyItemType.LANTERN].ItemCount = 3;
        UILogic.m_pIns.BringIn(PANEL_NAME.ITEMBEGIN_PANEL);
        ItemBeginPanelLogic.m_pIns.InitShow();
        // The chosen dash is spent at the start: the held count drops to 0 and the choice is
        // cleared.
        ItemBeginPanelLogic.m_pIns.IBDashInShop.Invoke_UseBeginItem();
        ItemBeginPanelLogic.m_pIns.Invoke_StartGame();
    }

    [Fact]
    public void StartsARunWithTheChosenItems()
    {
        start(GAME_MODE.RANK_MODE);
        Assert.Equal(3, Singleton<LanternLogic>.Instance.curRuningLanternNums);
        Assert.False(GameUIController.m_pIns.m_PauseGame);
        Assert.Equal(0, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IBDash));
        Assert.False(ItemBeginPanelLogic.m_pIns.IBDashInShop.UseThisItem);
        Assert.Equal(-6f, CameraController.m_pIns.transform.localPosition.z);
        Assert.False(SoundPlayerController.m_pIns.GetComponent<AudioSource>().isPlaying);
        Assert.False(CharacterManager.m_pIns[0].activeSelf);
        Assert.Equal("冲刺", Play.Text("MainPanel/IBDash/ItemName"));
        // Rank mode sets five roads before a change, against three and a 2000 distance in PK mode.
        Assert.Equal(5, PKRunningLogic.m_pIns.RoadNum2Change);
        Assert.False(PKProgressbar.m_pIns.gameObject.activeSelf);
        Assert.Equal(GAME_MODE.RANK_MODE, Singleton<GameModeControl>.Instance.CurGameMode);
        Assert.Equal("Sound/Button", Play.LastSound);
        Assert.Equal(PANEL_NAME.MAIN_PANEL, UILogic.m_pIns.CurPanelName);
        // Going back from the main panel during a run opens the pause panel, not the item panel.
        UILogic.m_pIns.BringLastPanelIn();
        Assert.Equal(PANEL_NAME.PAUSE_PANEL, UILogic.m_pIns.CurPanelName);
    }

    [Fact]
    public void PKRunSetsTheRivalAndTheSuits()
    {
        start(GAME_MODE.PK_MODE);
        Assert.Equal(2000, PKRunningLogic.m_pIns.RoadDistance);
        Assert.Equal(3, PKRunningLogic.m_pIns.RoadNum2Change);
        Assert.True(RoleControl.m_pIns.IsRunning);
        Assert.True(RoleControl.m_pIns.gameObject.activeSelf);
        // The role wears the rival's suit while the first character wears suit 1.
        Assert.Equal(PKEntrancePanelLogic.m_pIns.RivalHeroType, RoleControl.m_pIns.GetComponent<HeroSuitManager>().SuitIndex);
        Assert.Equal(1, CharacterManager.m_pIns[0].GetComponent<HeroSuitManager>().SuitIndex);
        Assert.True(PKProgressbar.m_pIns.gameObject.activeSelf);
    }

    [Fact]
    public void LevelModeFromTheItemPanelGoesBackToTheLastModeOnSnow()
    {
        start(GAME_MODE.LEVEL_MODE);
        // A level-mode start is replaced by the last mode, endless, and the first road is snow.
        Assert.Equal(GAME_MODE.ENDLESS_MODE, Singleton<GameModeControl>.Instance.CurGameMode);
        Assert.Equal(RoadShapeType.ROAD_SNOW, SceneBuilder.m_pIns.FirstRoadType);
    }
}
