/// <summary>
/// Read-only project settings: database environment, version name and code, the IDG and KEY
/// strings, channel, URL, mobile carrier, pay channel and three channel checks.
/// </summary>
public interface IProjectInfo {
    DB_ENV DBEnv { get; }
    string VersionName { get; }
    int VersionCode { get; }
    string IDG { get; }
    string KEY { get; }
    string ChannelID { get; }
    string URL { get; }
    MOBILE_TYPE MobileType { get; }
    PAY_CHANNEL PayChannel { get; }
    bool IsBaiduChannel { get; }
    bool IsEgameChannel { get; }
    bool IsWoStoreChannel { get; }
}
