/*
 * Shows or hides the VIP tip and shows the max-level tip. It also shows a guide node only while
 * the tutorial runs.
 */
using UnityEngine;

//弹窗
public class PopPackageLogic : MonoBehaviour
{
    public static PopPackageLogic m_pIns = null;
    [SerializeField]
    private GameObject vipTip;
    [SerializeField]
    private GameObject maxLevelTip;

    void Awake()
    {
        m_pIns = this;
    }

    public void DisplayVipTip(bool _show)
    {
        vipTip.SetActive(_show);
    }

    public void ShowMaxLevel()
    {
        maxLevelTip.SetActive(true);
    }

    //新手引导时才显示引导的节点
    public void CallBack_RefreshUI(GameObject _root)
    {
        // The node is set both ways, so a call after the tutorial ends hides it again.
        _root.SetActive(Singleton<TutorialControl>.Instance.IsTutorialEnable);
    }
}
