/// <summary>
/// Keeps this run's lantern count; the constructor is private.
/// </summary>
public class LanternLogic
{
    public int curRuningLanternNums;    //本局的灯笼数

    private LanternLogic()
    {
    }
}
