/// <summary>
/// Builds one AndroidBase on the first read of CurAndroidObj and returns that same instance on
/// every later read.
/// </summary>
public class AndroidManager {
    private IAndroid curAndroidObj;

    private AndroidManager() {
    }

    public IAndroid CurAndroidObj {
        get {
            if (this.curAndroidObj == null) {
                this.curAndroidObj = new AndroidBase();
            }
            return this.curAndroidObj;
        }
    }
}
