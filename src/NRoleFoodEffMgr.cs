//下一局吃的菜，厨房做好后设置
public class NRoleFoodEffMgr
{
    /// <summary>
    /// Stays null until it is set, and hero info then shows HP with no food effect.
    /// </summary>
    public CookDelicious CurFoodEffect;

    private NRoleFoodEffMgr()
    {
    }
}
