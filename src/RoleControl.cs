/*
 * The rival in PK. PKGameSet shows it at the start, stopped, and PKGameStart sets it running.
 */
using UnityEngine;

//对手
public class RoleControl : MonoBehaviour
{
    public static RoleControl m_pIns = null;
    public bool IsRunning;

    void Awake()
    {
        m_pIns = this;
    }

    public void PKGameSet()
    {
        PKLogic.m_pIns.NPCReset(true);
    }

    public void PKGameStart()
    {
        IsRunning = true;
    }
}
