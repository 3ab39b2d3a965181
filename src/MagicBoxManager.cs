/*
 * Publishes itself on Awake. A random magic box picks one of the three start items with equal
 * chance and gives as many of it as the current weight.
 */
using GameLogicNew.ItemLogic;
using UnityEngine;

public class MagicBoxManager : MonoBehaviour
{
    public static MagicBoxManager m_pIns = null;
    public RunningWeightData MBRunningData = new RunningWeightData();

    void Awake()
    {
        m_pIns = this;
    }

    //随机给一种开局道具，给权重那么多个
    public void Invoke_RandomMB()
    {
        int[] beginItems = { ItemType.IBMoreHP, ItemType.IBDash, ItemType.IBPlane };
        // Unity's integer Range leaves out the upper bound, so the index is 0, 1 or 2.
        int itemType = beginItems[Random.Range(0, beginItems.Length)];
        ItemClassManager.m_pIns.GetItem(itemType, MBRunningData.Weight, false);
    }
}
