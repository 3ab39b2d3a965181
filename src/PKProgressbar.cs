/*
 * Holds the PK progress bar, which NonePKInit hides outside PK mode.
 */
using UnityEngine;

public class PKProgressbar : MonoBehaviour
{
    public static PKProgressbar m_pIns = null;

    void Awake()
    {
        m_pIns = this;
    }

    //非PK模式不显示
    public void NonePKInit()
    {
        gameObject.SetActive(false);
    }
}
