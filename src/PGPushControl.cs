/// <summary>
/// Forwards SetPushInfo to the IPGPush stored by Init. Init must run first, or the forward
/// dereferences null.
/// </summary>
public class PGPushControl : IPGPush {
    private IPGPush curPGPush;
    private PGPushControl() {
    }
    protected IPGPush CurPGPush {
        get {
            return this.curPGPush;
        }
    }
    public void Init(IPGPush _curPGPush) {
        this.curPGPush = _curPGPush;
    }
    public void SetPushInfo(string _str) {
        this.CurPGPush.SetPushInfo(_str);
    }
}
