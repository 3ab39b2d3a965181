/*
 * Publishes itself on Awake, and writes the count returned by PowerupLogic's singleton into its
 * label as text.
 */
using UnityEngine;

//角色界面
public class CharacterPanelLogic : MonoBehaviour
{
    public static CharacterPanelLogic m_pIns = null;
    public int PreSeeRoleType = 1;      //正在看的角色
    public UILabel CouldUpdateNumber;

    void Awake()
    {
        m_pIns = this;
    }

    //可升级的道具数
    public void ShowCouldUpdateNumber()
    {
        ExMethod.SetText(CouldUpdateNumber, Singleton<PowerupLogic>.Instance.GetCouldUpgradeItemNumber());
    }
}
