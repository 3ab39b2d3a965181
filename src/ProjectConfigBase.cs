//没有设备时的配置：都用场景里的默认值
public class ProjectConfigBase : IProjectConfig {
    /// <summary>
    /// Each getter returns its default whether or not a device is present, so the scene's values
    /// are used as they are.
    /// </summary>
    public string GetVersionName(string _defaultVersionName) {
        return _defaultVersionName;
    }

    public int GetVersionCode(int _defaultVersionCode) {
        return _defaultVersionCode;
    }

    public string GetChannelID(string _defaultChannelId) {
        return _defaultChannelId;
    }

    /// <summary>
    /// Enum defaults come back as their member names through ToString.
    /// </summary>
    public string GetDBType(DB_ENV _defaultEnv) {
        return _defaultEnv.ToString();
    }

    public string GetIDG(string _defaultIDG) {
        return _defaultIDG;
    }

    public string GetKEY(string _defaultKey) {
        return _defaultKey;
    }

    /// <summary>
    /// _enableSSL is ignored, so the same URL comes back whether SSL is on or off.
    /// </summary>
    public string GetURL(string _defaultUrl, bool _enableSSL) {
        return _defaultUrl;
    }

    public string GetMobileType(MOBILE_TYPE _defaultMobileType) {
        return _defaultMobileType.ToString();
    }

    /// <summary>
    /// Flags and channel checks likewise return the given state unchanged.
    /// </summary>
    public bool AllowShowIPTip(bool _defaultState) {
        return _defaultState;
    }

    public bool IsBaiduChannel(bool _defaultState) {
        return _defaultState;
    }

    public bool IsEgameChannel(bool _defaultState) {
        return _defaultState;
    }

    public bool IsWoStoreChannel(bool _defaultState) {
        return _defaultState;
    }
}
