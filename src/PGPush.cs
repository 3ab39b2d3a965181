/*
 * Sends push scheduling text to the activity's Java SetPushTime method. The call is skipped when
 * the Unity-version flag is set or no activity is available, and the bridge comes lazily from
 * AndroidManager.
 */
using UnityEngine;

public class PGPush : IPGPush {
    private IAndroid androidObj;
    private bool isUnityVersion;

    public PGPush(bool _isUnityVersion) {
        this.isUnityVersion = _isUnityVersion;
    }

    public IAndroid AndroidObj {
        get {
            if (this.androidObj == null) {
                this.androidObj = Singleton<AndroidManager>.Instance.CurAndroidObj;
            }

            return this.androidObj;
        }
    }

    public bool IsUnityVersion {
        get {
            return this.isUnityVersion;
        }
    }

    public void SetPushInfo(string _str) {
        if (this.IsUnityVersion) {
            return;
        }

        if (this.AndroidObj.Content != null) {
            // The Java method is named SetPushTime, not SetPushInfo, and the name must match the
            // Java side exactly.
            this.AndroidObj.Content.Call("SetPushTime", _str);
        }
    }
}
