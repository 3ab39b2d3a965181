//做好的菜
public class CookDelicious
{
    public CK_MenuType Menu;
    public int EffectValue;     //加几点生命

    /// <summary>
    /// Pairs a dish with the amount of life it adds, as set at construction.
    /// </summary>
    public CookDelicious(CK_MenuType _menu, int _effectValue)
    {
        Menu = _menu;
        EffectValue = _effectValue;
    }
}
