//计费点
public class PayItem
{
    /// <summary>
    /// Price sent to the device's Pay call, for example 12 for Item4.
    /// </summary>
    public int Value;

    public PayItem(int _value)
    {
        Value = _value;
    }
}
