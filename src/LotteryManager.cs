/*
 * Publishes itself on Awake and holds the lottery's running weight data.
 */
using UnityEngine;

public class LotteryManager : MonoBehaviour
{
    public static LotteryManager m_pIns = null;
    public RunningWeightData LRunningData = new RunningWeightData();

    void Awake()
    {
        m_pIns = this;
    }
}
