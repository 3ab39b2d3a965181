/*
 * Forwards analytics events (the user id and item records) to Java methods on the current
 * activity. Each call is dropped when the Unity-version flag is set or when no activity was
 * obtained. The Java bridge is fetched lazily from AndroidManager on first use and kept.
 */
using UnityEngine;

public class PGCollect : IPGCollect {
    //=确保了和通道的SDK平台的连接========
    private IAndroid androidObj;
    private bool isUnityVersion;

    public PGCollect(bool _isUnityVersion) {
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

    public void UserIdInit(string _uid) {
        if (this.IsUnityVersion) {
            return;
        }

        // Content is null when AndroidBase's activity lookup failed, and this check keeps the call
        // from reaching a missing activity.
        if (this.AndroidObj.Content != null) {
            this.AndroidObj.Content.Call("UserIdInit", _uid);
        }
    }

    /// <summary>
    /// Counts travel as strings, exactly as given, in the order: use name, use count, get name, get
    /// count. The Java method names must match exactly, including the lower-case "on" prefix here.
    /// </summary>
    public void OnUseItem(string _useItemName, string _useItemNum, string _getItemName, string _getItemNum) {
        if (this.IsUnityVersion) {
            return;
        }

        if (this.AndroidObj.Content != null) {
            this.AndroidObj.Content.Call("onUseItem", _useItemName, _useItemNum, _getItemName, _getItemNum);
        }
    }

    public void OnSelfItem(string _id, string _label) {
        if (this.IsUnityVersion) {
            return;
        }

        if (this.AndroidObj.Content != null) {
            this.AndroidObj.Content.Call("onSelfItem", _id, _label);
        }
    }

    public void OnSelfItemOnce(string _id, string _label) {
        if (this.IsUnityVersion) {
            return;
        }

        if (this.AndroidObj.Content != null) {
            this.AndroidObj.Content.Call("onSelfItemOnce", _id, _label);
        }
    }
}
