/*
 * Tests open the pre-game item panel on a fresh editor-version scene and check its labels,
 * purchases, item choice, the cooked dish and moves to other panels. The open helper brings the
 * panel in, calls InitShow and returns the instance the panel set up. The scene starts with 3000
 * gold and the dash costing 300, so one purchase leaves 2700; the extra life costs 200.
 */
using GameEnum;
using GameLogicNew.ItemLogic;
using UnityEngine;
using Xunit;

// The pre-game item panel.
public class ItemBeginPanelTests
{
    private static ItemBeginPanelLogic open()
    {
        Play.Start();
        UILogic.m_pIns.BringIn(PANEL_NAME.ITEMBEGIN_PANEL);
        ItemBeginPanelLogic.m_pIns.InitShow();
        return ItemBeginPanelLogic.m_pIns;
    }

    [Fact]
    public void ShowsItemsBuysAndChoosesOne()
    {
        ItemBeginPanelLogic panel = open();
        Assert.Equal("X300", Play.Text("IBDashInShop/CurrencyValue"));
        Assert.Equal("Store_Gem", Play.Find<UISprite>("IBPlaneInShop/CurrencyIcon").spriteName);
        Assert.Equal("冲刺", Play.Text("IBDashInShop/ItemName"));
        Assert.Equal("点击图标使用道具", Play.Text("ItemBeginPanel/itemDesc"));
        // One frame runs before the add marker is read; with nothing held the marker shows.
        Scene.Wait(0.1f);
        Assert.True(Play.Find<UISprite>("IBDashInShop/addSprite").gameObject.activeSelf);

        // Buying spends 3000 - 300 = 2700 and makes one held, which shows the count badge and
        // hides the add marker.
        panel.IBDashInShop.Invoke_BuyBeginItem();
        Scene.Wait(0.1f);
        Assert.Equal("2700", Play.Text("ItemBeginPanel/TotalCoinsTxt"));
        Assert.Equal("1", Play.Text("IBDashInShop/NumberBg/SurplusNumber"));
        Assert.True(Play.Find<UILabel>("IBDashInShop/NumberBg/SurplusNumber").transform.parent.gameObject.activeSelf);
        Assert.False(Play.Find<UISprite>("IBDashInShop/addSprite").gameObject.activeSelf);

        // Choosing an item already held takes no gold, so the total stays 2700, and the
        // description turns to that item's.
        panel.IBDashInShop.Invoke_UseBeginItem();
        Assert.True(panel.IBDashInShop.UseThisItem);
        Assert.Equal(2700, Play.Gold);
        Assert.Equal("开局冲刺一段路", Play.Text("ItemBeginPanel/itemDesc"));
    }

    [Fact]
    public void TapWithNoneHeldBuysAndChoosesOnlyWhenAffordable()
    {
        ItemBeginPanelLogic panel = open();
        // At 100 gold the 200-gold item cannot be bought, so the tap only plays the button sound
        // and chooses nothing.
        GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue = 100;
        panel.IBMoreHPInShop.Invoke_UseBeginItem();
        Assert.False(panel.IBMoreHPInShop.UseThisItem);
        Assert.Equal(100, Play.Gold);
        Assert.Equal("Sound/Button", Play.LastSound);

        GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue = 200;
        // At exactly 200 the tap buys and chooses at once: gold falls to 0 and one is held.
        panel.IBMoreHPInShop.Invoke_UseBeginItem();
        Assert.True(panel.IBMoreHPInShop.UseThisItem);
        Assert.Equal(0, Play.Gold);
        Assert.Equal(1, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IBMoreHP));
    }

    [Fact]
    public void PuttingBackShowsTheLastStillChosenDescription()
    {
        ItemBeginPanelLogic panel = open();
        panel.IBDashInShop.Invoke_UseBeginItem();
        panel.IBMoreHPInShop.Invoke_UseBeginItem();
        Assert.Equal("开局多一条命", Play.Text("ItemBeginPanel/itemDesc"));
        // Removing the later choice brings back the description of the one still chosen, not the
        // default prompt; removing that one too restores the prompt.
        panel.IBMoreHPInShop.Invoke_UseBeginItem();
        Assert.False(panel.IBMoreHPInShop.UseThisItem);
        Assert.Equal("开局冲刺一段路", Play.Text("ItemBeginPanel/itemDesc"));
        panel.IBDashInShop.Invoke_UseBeginItem();
        Assert.Equal("点击图标使用道具", Play.Text("ItemBeginPanel/itemDesc"));
    }

    [Fact]
    public void BuyingPastTheMostHeldAddsNoneAndTakesNoMoney()
    {
        ItemBeginPanelLogic panel = open();
        // Five is the most held here, so buying one more is refused before any gold is taken.
        ItemClassManager.m_pIns.ItemRunningObj.ItemCountMap[ItemType.IBDash] = 5;
        panel.IBDashInShop.Invoke_BuyBeginItem();
        Assert.Equal(5, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IBDash));
        Assert.Equal(3000, Play.Gold);
    }

    [Fact]
    public void ShowsTheDishCookedForTheNextRunOrNone()
    {
        open();
        Assert.True(Play.Find<ItemBeginPanelLogic>("ItemBeginPanel").HideEff.activeSelf);
        // After a dish is set, bringing the panel in again swaps the hidden-effect object for the
        // shown one with the dish's name, bonus and an icon named after the menu enum value.
        Singleton<NRoleFoodEffMgr>.Instance.CurFoodEffect = new CookDelicious(CK_MenuType.Menu_Pork, 2);
        UILogic.m_pIns.BringIn(PANEL_NAME.ITEMBEGIN_PANEL);
        Assert.True(ItemBeginPanelLogic.m_pIns.ShowEff.activeSelf);
        Assert.False(ItemBeginPanelLogic.m_pIns.HideEff.activeSelf);
        Assert.Equal("红烧肉", Play.Text("FoodName"));
        Assert.Equal("Menu_Pork", ItemBeginPanelLogic.m_pIns.FoodIcon.spriteName);
        Assert.Equal("生命+2", Play.Text("FoodDes"));
    }

    [Fact]
    public void KitchenAndShopsComeInAndBackReturns()
    {
        ItemBeginPanelLogic panel = open();
        // In PK mode the kitchen hides the role and the popup's VIP tip; going back returns to the
        // item panel.
        Singleton<GameModeControl>.Instance.CurGameMode = GAME_MODE.PK_MODE;
        panel.Inovke_GoKitchen();
        Assert.Equal(PANEL_NAME.PAN_KITCHEN, UILogic.m_pIns.CurPanelName);
        Assert.False(Play.Field<GameObject>(PopPackageLogic.m_pIns, "vipTip").activeSelf);
        Assert.False(RoleControl.m_pIns.gameObject.activeSelf);
        panel.Invoke_BringLastPanelIn();
        Assert.Equal(PANEL_NAME.ITEMBEGIN_PANEL, UILogic.m_pIns.CurPanelName);

        // Candy and coin both open the powerups panel, each with only its own option active.
        panel.Invoke_AddCandy();
        Assert.Equal(PANEL_NAME.POWERUPS_PANEL, UILogic.m_pIns.CurPanelName);
        Assert.False(PowerupsPanelLogic.m_pIns.GoldOption.activeSelf);
        Assert.True(PowerupsPanelLogic.m_pIns.CandyOption.activeSelf);
        panel.Invoke_BringLastPanelIn();
        panel.Invoke_AddCoin();
        Assert.True(PowerupsPanelLogic.m_pIns.GoldOption.activeSelf);
        Assert.False(PowerupsPanelLogic.m_pIns.CandyOption.activeSelf);
        panel.Invoke_BringLastPanelIn();
        Assert.Equal(PANEL_NAME.ITEMBEGIN_PANEL, UILogic.m_pIns.CurPanelName);
    }

    [Fact]
    public void PrewarAnswerGivesAMagicBoxOfWeightManyItems()
    {
        ItemBeginPanelLogic panel = open();
        // After one magic-box upgrade the answer gives a single item type two units: every count
        // is 0 or 2 and they add up to 2.
        MagicBoxManager.m_pIns.MBRunningData.Upgrade();
        panel.Invoke_PrewarAnswer();
        int given = 0;
        foreach (int count in ItemClassManager.m_pIns.ItemRunningObj.ItemCountMap.Values)
        {
            Assert.True(count == 0 || count == 2);
            given += count;
        }
        Assert.Equal(2, given);
    }
}
