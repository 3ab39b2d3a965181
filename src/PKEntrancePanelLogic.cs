/*
 * Keeps the rival hero chosen at random for a PK run.
 */
using UnityEngine;

public class PKEntrancePanelLogic : MonoBehaviour
{
    public static PKEntrancePanelLogic m_pIns = null;
    public int RivalHeroType;       //对手的角色

    void Awake()
    {
        m_pIns = this;
    }

    //定下这局的对手
    public void PKSet()
    {
        // The maximum is exclusive, so this gives a value from 1 to 6.
        RivalHeroType = Random.Range(1, 7);
    }
}
