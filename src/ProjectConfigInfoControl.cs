/// <summary>
/// Holds whether SSL is enabled. It is false by default, and the constructor is private.
/// </summary>
public class ProjectConfigInfoControl {
    private bool enableSSL = false;

    private ProjectConfigInfoControl() {
    }

    public bool EnableSSL {
        get {
            return this.enableSSL;
        }
        set {
            this.enableSSL = value;
        }
    }
}
