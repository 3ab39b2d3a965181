/*
 * Presses upgrade buttons in the powerups panel and checks labels, gold and item levels after each
 * press. The tests cover cost and level steps, refusal when gold is short or the item is at its
 * top level, and the order a tutorial allows. The open helper reaches every item through the
 * item-begin panel's add-coin action.
 */
using GameEnum;
using GameLogicNew.ItemLogic;
using UnityEngine;
using Xunit;

// Item upgrades in the powerups panel.
public class UpgradeItemTests
{
    private static UpgradeItemInShop open(string _item)
    {
        Play.Start();
        UILogic.m_pIns.BringIn(PANEL_NAME.ITEMBEGIN_PANEL);
        ItemBeginPanelLogic.m_pIns.Invoke_AddCoin();
        return Play.Find<UpgradeItemInShop>("PowerupsPanel/" + _item);
    }

    [Fact]
    public void UpgradePaysOnceAndLevelsUp()
    {
        UpgradeItemInShop magnet = open("ICPMagnet");
        Assert.Equal("Item_Magnet", magnet.ItemIcon.spriteName);
        Assert.Equal("Lv1", magnet.CurLevel.text);
        Assert.Equal("X500", magnet.CurrencyValue.text);
        Assert.True(magnet.WhetherCouldUpgradeItem());
        Assert.Equal(3000, Play.Gold);

        magnet.Invoke_UpgradeItem();
        // 3000 - 500 leaves 2500, and at Lv2 the price doubles from 500 to 1000.
        Assert.Equal(2500, Play.Gold);
        Assert.Equal("Lv2", magnet.CurLevel.text);
        Assert.Equal("X1000", magnet.CurrencyValue.text);
        Assert.Equal("Sound/LevelUp", Play.LastSound);

        Play.Find<UpgradeItemInShop>("PowerupsPanel/ICPLottery").Invoke_UpgradeItem();
        Play.Find<UpgradeItemInShop>("PowerupsPanel/ICPBoxFever").Invoke_UpgradeItem();
        Assert.Equal(2, LotteryManager.m_pIns.LRunningData.Weight);
        Assert.Equal(2, MagicBoxManager.m_pIns.MBRunningData.Weight);
    }

    [Fact]
    public void ShortOfMoneyNothingChanges()
    {
        UpgradeItemInShop magnet = open("ICPMagnet");
        // 499 is one below the Lv1 cost of 500, so the refusal leaves both gold and level
        // untouched.
        GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue = 499;
        Assert.False(magnet.UpgradeItem());
        Assert.Equal(499, Play.Gold);
        Assert.Equal(1, ItemClassManager.m_pIns.GetCurLevel(ItemType.ICPMagnet));
    }

    [Fact]
    public void TopLevelShowsFullAndRefuses()
    {
        UpgradeItemInShop dash = open("IBDash");
        Assert.True(dash.UpgradeItem());
        Assert.True(dash.UpgradeItem());
        // Two upgrades take Dash to its top level, and gold falls from 3000 to 1500 in total. The
        // button and price hide and the full-level mark shows.
        Assert.False(dash.ButtonObj.activeSelf);
        Assert.False(dash.CurrencyObj.activeSelf);
        Assert.True(dash.FullLevelObj.activeSelf);
        Assert.False(dash.WhetherCouldUpgradeItem());
        Assert.False(dash.UpgradeItem());
        Assert.Equal(1500, Play.Gold);
    }

    [Fact]
    public void TutorialAllowsMagnetThenPlaneOnly()
    {
        UpgradeItemInShop plane = open("IBPlane");
        Singleton<TutorialControl>.Instance.IsTutorialEnable = true;
        // With the tutorial enabled and LV_2 at dialog index 5, only the magnet and then the plane
        // may be upgraded.
        LevelTutorialManager.m_pIns.GetCurLevelTutorial(TUTORIAL_STAGE.LV_2).DialogIndex = 5;
        UpgradeItemInShop magnet = Play.Find<UpgradeItemInShop>("PowerupsPanel/ICPMagnet");

        Assert.False(plane.UpgradeItem());
        Assert.True(magnet.UpgradeItem());
        Assert.True(Singleton<UpgradeTutorial>.Instance.ICPMagnetTutorialTipState);
        // Formatted strings are compared so tiny float differences in the finger position don't
        // fail the test.
        Assert.Equal(new Vector3(120f, 600f, 0).ToString(), DialogManager.m_pIns.Finger.transform.localPosition.ToString());
        Assert.False(magnet.UpgradeItem());
        Assert.False(Play.Find<UpgradeItemInShop>("PowerupsPanel/IBDash").UpgradeItem());
        Assert.True(plane.UpgradeItem());
        Assert.False(Singleton<UpgradeTutorial>.Instance.IBPlaneTutorialTipState);
        Assert.False(plane.UpgradeItem());
        // Only the magnet and the plane were paid for. 3000 less the magnet's 500 is 2500, so
        // reaching 2000 means the plane also cost 500.
        Assert.Equal(2000, Play.Gold);
        Assert.Equal(2, ItemClassManager.m_pIns.GetCurLevel(ItemType.IBPlane));
    }
}
