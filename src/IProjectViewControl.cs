/// <summary>
/// Adds Apple channel and URL strings and two flags to the project settings.
/// </summary>
public interface IProjectViewControl : IProjectInfo {
    string ChannelID4Apple { get; }
    string URL4Apple { get; }
    bool AllowShowIPTip { get; }
    bool IsUnityVersion { get; }
}
