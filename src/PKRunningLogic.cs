/*
 * Switches the road length and how often the road shape changes between the PK values and the
 * normal values.
 */
using UnityEngine;

public class PKRunningLogic : MonoBehaviour
{
    public static PKRunningLogic m_pIns = null;
    [SerializeField]
    private int pkRoadDistance = 2000;
    [SerializeField]
    private int roadNum2Change = 5;
    [SerializeField]
    private int pkRoadNum2Change = 3;
    /// <summary>
    /// Zero until SetRoadDistance copies pkRoadDistance, which is 2000 unless the Inspector changes
    /// it.
    /// </summary>
    public int RoadDistance;        //PK的路程
    /// <summary>
    /// Zero until a Set or Restore call fills it.
    /// </summary>
    public int RoadNum2Change;      //几段路换一次路形

    void Awake()
    {
        m_pIns = this;
    }

    public void SetRoadDistance()
    {
        RoadDistance = pkRoadDistance;
    }

    public void SetRoadNum2Change()
    {
        RoadNum2Change = pkRoadNum2Change;
    }

    public void RestoreRoadNum2Change()
    {
        RoadNum2Change = roadNum2Change;
    }
}
