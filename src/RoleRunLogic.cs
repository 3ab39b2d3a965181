/*
 * Spends item charges during a run and loads the hero's HP.
 */
using UnityEngine;

public class RoleRunLogic : MonoBehaviour
{
    public static RoleRunLogic m_pIns = null;
    public ModelLogic ModelLogicObj = new ModelLogic();
    public int HP;

    void Awake()
    {
        m_pIns = this;
    }

    //用掉一个道具，没有则返回false
    public bool UseItem(int _itemType)
    {
        // A count of zero or less refuses the use and leaves the map untouched.
        if (ItemClassManager.m_pIns.GetItemSurplusNumber(_itemType) <= 0)
        {
            return false;
        }
        ItemClassManager.m_pIns.ItemRunningObj.ItemCountMap[_itemType]--;
        return true;
    }

    public void LoadAndRefreshHeroProperty(int _heroType)
    {
        // HP is copied here, so later level changes need this call again.
        HP = GameRunningData.m_pIns.GetHeroHP(_heroType);
    }
}
