using GameLogicNew.ItemLogic;
using Xunit;

public class ItemBeginPanelTests
{
    [Fact]
    public void ShowsItemsAndBuysOne()
    {
        Play.Start();
        UILogic.m_pIns.BringIn(PANEL_NAME.ITEMBEGIN_PANEL);
        ItemBeginPanelLogic.m_pIns.InitShow();
        Assert.Equal("X300", Play.Text("IBDashInShop/CurrencyValue"));
        Assert.Equal("冲刺", Play.Text("IBDashInShop/ItemName"));

        ItemBeginPanelLogic.m_pIns.IBDashInShop.Invoke_BuyBeginItem();
        Play.Wait(0.1f);
        Assert.Equal(2700, Play.Gold);
        Assert.Equal("2700", Play.Text("ItemBeginPanel/TotalCoinsTxt"));
        Assert.Equal("1", Play.Text("IBDashInShop/NumberBg/SurplusNumber"));
        Assert.Equal(1, ItemClassManager.m_pIns.GetItemSurplusNumber(ItemType.IBDash));
    }
}
