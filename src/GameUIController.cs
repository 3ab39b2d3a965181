/*
 * Publishes itself on Awake. Starting a game unpauses it and passes each start item marked in use
 * to the run logic, in the order more HP, dash, plane.
 */
using UnityEngine;

public class GameUIController : MonoBehaviour
{
    public static GameUIController m_pIns = null;
    public bool m_PauseGame = true;

    void Awake()
    {
        m_pIns = this;
    }

    //开始跑，用上选中的开局道具
    public void _invoke_StartGame()
    {
        m_PauseGame = false;
        ItemBeginPanelLogic items = ItemBeginPanelLogic.m_pIns;
        foreach (BeginItemInShop item in new BeginItemInShop[] { items.IBMoreHPInShop, items.IBDashInShop, items.IBPlaneInShop })
        {
            if (item.IsItemUse)
            {
                RoleRunLogic.m_pIns.UseItem(item.CurItemType);
            }
        }
    }
}
