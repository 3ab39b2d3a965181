//厨师的数据
public class CookChefData
{
    public string Des;      //技能描述

    /// <summary>
    /// Stores the given skill description as it is; nothing else is kept per chef.
    /// </summary>
    public CookChefData(string _des)
    {
        Des = _des;
    }
}
