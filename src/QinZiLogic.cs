/*
 * Records when a run starts whether that run is in QinZi mode.
 */
using UnityEngine;

public class QinZiLogic : MonoBehaviour
{
    public static QinZiLogic m_pIns = null;
    public bool IsQinZiRunning;     //勤子模式这局是否开始

    void Awake()
    {
        m_pIns = this;
    }

    public void QinZiGameStart()
    {
        IsQinZiRunning = Singleton<GameModeControl>.Instance.IsInQinZiMode();
    }
}
