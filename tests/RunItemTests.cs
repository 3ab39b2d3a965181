/*
 * Tests play the dash button on the main panel during a run on a device build, checking its
 * purchase, its use and its cooldown. The run helper sets both the current and last game mode,
 * starts from the item panel, then forces the held count. UseBeginItem returns the count left
 * after a use, -1 with none held and -2 during the cooldown; a use while the effect still runs
 * spends nothing and returns the count. A purchase returns the count afterwards, unchanged when
 * refused.
 */
using GameEnum;
using GameLogicNew.ItemLogic;
using UnityEngine;
using Xunit;

// The item buttons during a run.
public class RunItemTests
{
    private AndroidJavaObject activity;

    private ItemInMainPanelShop run(GAME_MODE _mode, int _held)
    {
        activity = Play.Start(false);
        // Setting the last mode as well keeps the start from swapping in another mode, as a
        // level-mode start does in StartGameTests.
        Singleton<GameModeControl>.Instance.CurGameMode = Singleton<GameModeControl>.Instance.LastGameMode = _mode;
        UILogic.m_pIns.BringIn(PANEL_NAME.ITEMBEGIN_PANEL);
        ItemBeginPanelLogic.m_pIns.Invoke_StartGame();
        // Set after the start, so the button sees exactly _held.
        ItemClassManager.m_pIns.ItemRunningObj.ItemCountMap[ItemType.IBDash] = _held;
        return Play.Find<ItemInMainPanelShop>("MainPanel/IBDash");
    }

    [Fact]
    public void ButtonShowsBuysAndUsesWithItsCD()
    {
        ItemInMainPanelShop dash = run(GAME_MODE.LEVEL_MODE, 0);
        // Starting a run sends this analytics event, which a device build lets through.
        Assert.Contains("onSelfItem(GemNeedShow, 6)", activity.Calls);
        Assert.Equal("X300", Play.Text("MainPanel/IBDash/CurrencyValue"));
        Assert.Equal(1, dash.Invoke_BuyBeginItem());
        Assert.Equal(2700, Play.Gold);

        // Using the only dash leaves 0 and starts both the effect and the cooldown.
        Assert.Equal(0, dash.UseBeginItem());
        Scene.Wait(5f);
        // Halfway through the 10-second level-mode cooldown the fill is about 0.5.
        Assert.InRange(Play.Field<UISprite>(dash, "cdSpr").fillAmount, 0.4f, 0.6f);
        // Feeding 100 finishes the effect; the endless test reaches the same total as 99 and then
        // 1.
        dash.AddCondition(100f);
        Assert.True(dash.IsFinish());
        Scene.Wait(5.1f);
        Assert.False(dash.BInCD);
        Assert.Equal(0f, Play.Field<UISprite>(dash, "cdSpr").fillAmount);
        // With the cooldown over and nothing held, the use gives -1.
        Assert.Equal(-1, dash.UseBeginItem());
    }

    [Fact]
    public void BuyingShortOfMoneyOrAtTheMostHeldKeepsCountAndMoney()
    {
        ItemInMainPanelShop dash = run(GAME_MODE.LEVEL_MODE, 2);
        GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue = 10;
        Assert.Equal(2, dash.Invoke_BuyBeginItem());
        Assert.Equal(10, Play.Gold);

        ItemClassManager.m_pIns.ItemRunningObj.ItemCountMap[ItemType.IBDash] = 5;
        GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue = 3000;
        Assert.Equal(5, dash.Invoke_BuyBeginItem());
        Assert.Equal(3000, Play.Gold);
    }

    [Theory]
    [InlineData(GAME_MODE.LEVEL_MODE, 10f)]
    [InlineData(GAME_MODE.RANK_MODE, 15f)]
    public void CDFollowsTheModeAndRefusesUseMeanwhile(GAME_MODE _mode, float _cd)
    {
        ItemInMainPanelShop dash = run(_mode, 2);
        Assert.Equal(1, dash.UseBeginItem());
        dash.AddCondition(100f);
        Scene.Wait(_cd - 0.5f);
        // Half a second before the cooldown ends a use is refused with -2; once it ends the last
        // dash is used, leaving 0.
        Assert.Equal(-2, dash.UseBeginItem());
        Scene.Wait(0.6f);
        Assert.Equal(0, dash.UseBeginItem());
    }

    [Fact]
    public void OtherModesHaveNoCDButTheRunningEffectTakesNothing()
    {
        ItemInMainPanelShop dash = run(GAME_MODE.ENDLESS_MODE, 2);
        Assert.Equal(1, dash.UseBeginItem());
        // Outside level and rank mode no cooldown starts, and a second use while the effect runs
        // keeps the count at 1.
        Assert.False(dash.BInCD);
        Assert.Equal(1, dash.UseBeginItem());
        dash.AddCondition(99f);
        Scene.Wait(0.1f);
        Assert.Equal(1, dash.UseBeginItem());
        dash.AddCondition(1f);
        Scene.Wait(0.1f);
        Assert.Equal(0, dash.UseBeginItem());
    }

    [Fact]
    public void CDStopsWhileTheGameIsPaused()
    {
        ItemInMainPanelShop dash = run(GAME_MODE.LEVEL_MODE, 1);
        dash.UseBeginItem();
        // While the pause flag is set, 20 seconds pass without the 10-second cooldown ending; once
        // it clears, the cooldown ends within 10.1 seconds more.
        GameUIController.m_pIns.m_PauseGame = true;
        Scene.Wait(20f);
        Assert.True(dash.BInCD);
        GameUIController.m_pIns.m_PauseGame = false;
        Scene.Wait(10.1f);
        Assert.False(dash.BInCD);
    }
}
