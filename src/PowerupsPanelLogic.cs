/*
 * Shop panel for item upgrades. InitShow sets up every upgrade entry and shows both the gold and
 * candy options, while ShowOneOptionItem leaves only the chosen option visible.
 */
using UnityEngine;

public class PowerupsPanelLogic : BaseWin
{
    public static PowerupsPanelLogic m_pIns = null;
    [SerializeField]
    private UpgradeItemInShop[] upgradeItems;
    public GameObject GoldOption;       //买金币
    public GameObject CandyOption;      //买糖果

    void Awake()
    {
        m_pIns = this;
    }

    public void InitShow()
    {
        foreach (UpgradeItemInShop item in upgradeItems)
        {
            item.Init();
        }
        GoldOption.SetActive(true);
        CandyOption.SetActive(true);
    }

    //只显示这一项
    public void ShowOneOptionItem(OptionItem _option)
    {
        // Any other OptionItem hides both options.
        GoldOption.SetActive(_option == OptionItem.Gold);
        CandyOption.SetActive(_option == OptionItem.Candy);
    }
}
