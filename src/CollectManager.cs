//统计：经PGCollect发给设备
public class CollectManager {
    private IPGCollect curPGCollect;

    private CollectManager() {
    }

    /// <summary>
    /// The PGCollect is made on first use with the IsUnityVersion flag as it stands then; later
    /// changes to the flag don't reach it.
    /// </summary>
    protected IPGCollect CurPGCollect {
        get {
            if (this.curPGCollect == null) {
                this.curPGCollect = new PGCollect(Singleton<GameRunningInfo>.Instance.IsUnityVersion);
            }
            return this.curPGCollect;
        }
    }

    public void ItemBuy(int _itemType) {
        // Only the first price entry is reported, as currency and amount, with the item's name and
        // a quantity of "1"; an empty price array throws here.
        CurrencyTypeValuePair _price_ = ItemClassManager.m_pIns.GetCurrencyNeed4Purchase(_itemType)[0];
        this.CurPGCollect.OnUseItem(_price_.CurrencyType.ToString(), _price_.CurrencyValue.ToString(), ItemClassManager.m_pIns.GetItemName(_itemType), "1");
    }

    public void GemNeedShow(int _gemNum) {
        this.CurPGCollect.OnSelfItem("GemNeedShow", _gemNum.ToString());
    }

    public void GuideFinish(int _step) {
        this.CurPGCollect.OnSelfItemOnce("GuideFinish", _step.ToString());
    }
}
