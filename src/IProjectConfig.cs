/// <summary>
/// Start-up settings, each read with the scene's own value passed in as the default, so an
/// implementation may answer from elsewhere or give that default back; GetURL also receives the SSL
/// switch.
/// </summary>
public interface IProjectConfig {
    string GetVersionName(string _defaultVersionName);
    int GetVersionCode(int _defaultVersionCode);
    string GetChannelID(string _defaultChannelId);
    string GetDBType(DB_ENV _defaultEnv);
    string GetIDG(string _defaultIDG);
    string GetKEY(string _defaultKey);
    string GetURL(string _defaultUrl, bool _enableSSL);
    string GetMobileType(MOBILE_TYPE _defaultMobileType);
    bool AllowShowIPTip(bool _defaultState);
    bool IsBaiduChannel(bool _defaultState);
    bool IsEgameChannel(bool _defaultState);
    bool IsWoStoreChannel(bool _defaultState);
}
