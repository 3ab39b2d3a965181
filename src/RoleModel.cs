/*
 * Toggles the upgrade effect and resets a hero model's scale and position.
 */
using UnityEngine;

//角色模型的展示
public class RoleModel : MonoBehaviour
{
    public static RoleModel m_pIns = null;
    public GameObject LevelUpEffectRoot;
    [SerializeField]
    private GameObject upgradeEff;

    void Awake()
    {
        m_pIns = this;
    }

    public void SetUpgradeEff(bool _show)
    {
        upgradeEff.SetActive(_show);
    }

    public void RestToInitScale(int _roleType)
    {
        // Role types count from 1, so type 3 resets entry 2 to scale one at the origin.
        CharacterManager.m_pIns[_roleType - 1].transform.localScale = Vector3.one;
        CharacterManager.m_pIns[_roleType - 1].transform.localPosition = Vector3.zero;
    }
}
