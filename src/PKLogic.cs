/*
 * Puts the rival back at the start, stopped, and shows or hides it. RoleControl must already be
 * awake.
 */
using UnityEngine;

public class PKLogic : MonoBehaviour
{
    public static PKLogic m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    //对手回到起点
    public void NPCReset(bool _show)
    {
        RoleControl.m_pIns.IsRunning = false;
        RoleControl.m_pIns.transform.localPosition = Vector3.zero;
        RoleControl.m_pIns.gameObject.SetActive(_show);
    }
}
