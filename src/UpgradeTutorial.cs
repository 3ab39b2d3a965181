//升级界面的新手引导
public class UpgradeTutorial
{
    public bool ICPMagnetTutorialTipState;  //已提示升级磁铁
    public bool IBPlaneTutorialTipState;    //正提示升级飞行

    private UpgradeTutorial()
    {
    }

    //-1: 引导占着界面，不能升级
    public int TutorialUpgrade()
    {
        // Returns 0 when no tutorial is running.
        return Singleton<TutorialControl>.Instance.IsTutorialEnable ? -1 : 0;
    }

    public void UpgradePanelReturnTutorial()
    {
        // Returns to the panel last pushed onto UILogic's stack.
        UILogic.m_pIns.BringLastPanelIn();
    }
}
