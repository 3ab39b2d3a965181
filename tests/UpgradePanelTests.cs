/*
 * Drives the role-upgrade panel through its buttons and timed effects, checking gold, hero level,
 * sounds, labels and panel switches. The open helper passes canned answers such as "Pay=true" to
 * Play.Start, brings the panel in and calls InitShow. This fixes the payment outcome for each
 * test.
 */
using GameLogicNew.RoleLogicNew;
using UnityEngine;
using Xunit;

// The role-upgrade panel.
public class UpgradePanelTests
{
    private static UpgradePanelLogic open(params string[] _answers)
    {
        Play.Start(true, _answers);
        UILogic.m_pIns.BringIn(PANEL_NAME.UPGRADE_PANEL);
        UpgradePanelLogic.m_pIns.InitShow();
        return UpgradePanelLogic.m_pIns;
    }

    [Fact]
    public void UpgradesTheRoleWithItsEffects()
    {
        Singleton<NRoleFoodEffMgr>.Instance.CurFoodEffect = null;
        UpgradePanelLogic panel = open();
        Singleton<NRoleFoodEffMgr>.Instance.CurFoodEffect = new CookDelicious(CK_MenuType.Menu_Fish, 2);
        Assert.Equal(2.5f, CharacterManager.m_pIns[0].transform.localScale.x);
        Assert.True(Play.Field<GameObject>(RoleModel.m_pIns, "upgradeEff").activeSelf);
        Assert.Equal("厨师技能：面条多加一点生命", panel.ChefLabel.text);
        Assert.Equal("Lv1", Play.Text("UpgradePanel/LevelTxt"));
        Assert.Single(Singleton<InitPanelData>.Instance.ForceCloseTweenLst);
        Scene.Wait(1.1f);
        Assert.False(Play.Field<GameObject>(panel, "freshRoot").activeSelf);

        panel.Invoke_UpgradeNormal();
        // One upgrade from Lv1 costs 100: 3000 leaves 2900, and HP becomes 4.
        Assert.Equal("2900", panel.TotalCoinsTxt.text);
        Assert.Equal("Lv2", Play.Text("UpgradePanel/LevelTxt"));
        Assert.Equal(4, RoleRunLogic.m_pIns.HP);
        Assert.Equal("Sound/Role1_LvUpgrade", Play.LastSound);
        Assert.True(RoleModel.m_pIns.LevelUpEffectRoot.activeSelf);
        // Counted from the upgrade, the intro animation shows by 0.6 s and the skill text by 0.8
        // s. The level-up effect is gone by 2.1 s, and the HP label updates by 3.1 s.
        Scene.Wait(0.6f);
        Assert.True(panel.IntroduceAnim.gameObject.activeSelf);
        Scene.Wait(0.2f);
        Assert.Equal("面条多加一点生命 Lv2", Play.Text("UpgradePanel/SkillDescTxt"));
        Scene.Wait(1.3f);
        Assert.False(RoleModel.m_pIns.LevelUpEffectRoot.activeSelf);
        Scene.Wait(1f);
        Assert.Equal("生命 4 (生命+2)", Play.Text("propertyViewManager/HPTxt"));

        // Leaving for the powerups panel resets the character scale to one and hides upgradeEff.
        // Return then brings the upgrade panel back.
        panel.Invoke_AddCoin();
        Assert.Equal(PANEL_NAME.POWERUPS_PANEL, UILogic.m_pIns.CurPanelName);
        Assert.Equal(Vector3.one.ToString(), CharacterManager.m_pIns[0].transform.localScale.ToString());
        Assert.False(Play.Field<GameObject>(RoleModel.m_pIns, "upgradeEff").activeSelf);
        panel.Invoke_Return();
        Assert.Equal(PANEL_NAME.UPGRADE_PANEL, UILogic.m_pIns.CurPanelName);
    }

    [Fact]
    public void RoleVoiceWaitsForItsLengthAndOneSecond()
    {
        UpgradePanelLogic panel = open();
        panel.Invoke_UpgradeNormal();
        // A second upgrade inside the wait plays only the generic level-up sound. After 1.1
        // seconds the role voice plays again.
        panel.Invoke_UpgradeNormal();
        Assert.Equal("Sound/LevelUp", Play.LastSound);
        Scene.Wait(1.1f);
        panel.Invoke_UpgradeNormal();
        Assert.Equal("Sound/Role1_LvUpgrade", Play.LastSound);
    }

    [Fact]
    public void TopLevelShowsTheMaxPopupThenRefuses()
    {
        UpgradePanelLogic panel = open();
        // Level 4 is one below the top. One upgrade costs 400 (3000 to 2600) and opens the
        // max-level tip, and after that a press only plays the button sound.
        GameRunningData.m_pIns.HeroLevelMap[1] = 4;
        panel.Invoke_UpgradeNormal();
        Assert.True(Play.Field<GameObject>(PopPackageLogic.m_pIns, "maxLevelTip").activeSelf);
        panel.Invoke_UpgradeNormal();
        Assert.Equal("Sound/Button", Play.LastSound);
        Assert.Equal(2600, Play.Gold);
        Assert.False(GameRunningData.m_pIns.UpgradeHeroSkill(1, RolePropertyType.HP));
    }

    /// <summary>
    /// Unpaid, the one-click upgrade leaves the hero at level 1. Paid, it jumps to 5, the same top
    /// level reached from level 4 in the test above.
    /// </summary>
    [Theory]
    [InlineData("Pay=false", 1)]
    [InlineData("Pay=true", 5)]
    public void OneClickUpgradeOnlyWhenPaid(string _answer, int _level)
    {
        UpgradePanelLogic panel = open(_answer);
        panel.Invoke_UpgradeAllByOneClick();
        Assert.Equal(_level, GameRunningData.m_pIns.GetHeroLevel(1));
        Assert.Equal("Lv" + _level, Play.Text("UpgradePanel/LevelTxt"));
    }

    [Fact]
    public void TutorialRefusesTheButtons()
    {
        UpgradePanelLogic panel = open("Pay=true");
        // With the tutorial enabled, all three buttons below do nothing even though payment would
        // succeed, so level, gold and panel stay as they were when opened.
        Singleton<TutorialControl>.Instance.IsTutorialEnable = true;
        panel.Invoke_UpgradeNormal();
        panel.Invoke_UpgradeAllByOneClick();
        panel.Invoke_AddCandy();
        Assert.Equal(1, GameRunningData.m_pIns.GetHeroLevel(1));
        Assert.Equal(3000, Play.Gold);
        Assert.Equal(PANEL_NAME.UPGRADE_PANEL, UILogic.m_pIns.CurPanelName);
    }
}
