public class TutorialControl
{
    public bool IsTutorialEnable;   //新手引导是否在进行

    private TutorialControl()
    {
    }
}
