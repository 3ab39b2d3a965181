/// <summary>
/// Hands one push setting string to the platform; the tests pass a time such as 20:00.
/// </summary>
public interface IPGPush {
    void SetPushInfo(string _str);
}
