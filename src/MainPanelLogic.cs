/*
 * Publishes itself on Awake and drives its item slots: each frame runs every slot's CallUpdate,
 * and InitShow shows and then initializes each slot in turn.
 */
using UnityEngine;

public class MainPanelLogic : BaseWin
{
    public static MainPanelLogic m_pIns = null;
    [SerializeField]
    private ItemInMainPanelShop[] itemShops;

    void Awake()
    {
        m_pIns = this;
    }

    void Update()
    {
        foreach (ItemInMainPanelShop item in itemShops)
        {
            item.CallUpdate();
        }
    }

    public void InitShow()
    {
        foreach (ItemInMainPanelShop item in itemShops)
        {
            item.Show(true);
            item.Init();
        }
    }
}
