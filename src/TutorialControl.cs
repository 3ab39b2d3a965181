/// <summary>
/// Holds the flag for whether the tutorial is on, which popups and upgrades read.
/// </summary>
public class TutorialControl
{
    public bool IsTutorialEnable { get; set; }  //新手引导是否在进行

    private TutorialControl()
    {
    }
}
