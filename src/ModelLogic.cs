/*
 * Looks up the current hero's model. Hero types count from 1, so type 1 reads entry 0.
 */
using UnityEngine;

public class ModelLogic
{
    //当前角色的模型
    public GameObject CurrentModel
    {
        get
        {
            return CharacterManager.m_pIns[GameRunningData.m_pIns.CurHeroType - 1];
        }
    }
}
