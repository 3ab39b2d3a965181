/// <summary>
/// Holds an I360SDK instance supplied through Init and exposes it through Cur360SDK.
/// </summary>
public class SDK4360Control {
    private I360SDK cur360SDK;
    private SDK4360Control() {
    }
    public I360SDK Cur360SDK {
        get {
            return this.cur360SDK;
        }
    }
    public void Init(I360SDK _cur360SDK) {
        this.cur360SDK = _cur360SDK;
    }
}
