/// <summary>
/// Builds a dish's effect text by appending its EffectValue to a fixed prefix.
/// </summary>
public static class CKCommon
{
    public static string GetEffectDes(CookDelicious _cookDelicious)
    {
        return "生命+" + _cookDelicious.EffectValue;
    }
}
