//编辑器版本不问设备，用ProjectConfigObj的值
public class ProjectConfig4Editor : ProjectConfig4Android {
    /// <summary>
    /// When true, answers come from ProjectConfigObj. When false, they come from the base class's
    /// own lookups.
    /// </summary>
    private bool isUnityVersion;

    /// <summary>
    /// _projectConfigObj goes to the base constructor, and _isUnityVersion picks the source for
    /// every getter below.
    /// </summary>
    public ProjectConfig4Editor(bool _isUnityVersion, IProjectConfig _projectConfigObj) : base(_projectConfigObj) {
        this.isUnityVersion = _isUnityVersion;
    }

    /// <summary>
    /// Every override here follows one pattern: the flag chooses ProjectConfigObj or the base
    /// answer, and the caller's default is passed through to whichever is chosen.
    /// </summary>
    public override string GetVersionName(string _defaultVersionName) {
        return this.isUnityVersion ? this.ProjectConfigObj.GetVersionName(_defaultVersionName) : base.GetVersionName(_defaultVersionName);
    }

    public override int GetVersionCode(int _defaultVersionCode) {
        return this.isUnityVersion ? this.ProjectConfigObj.GetVersionCode(_defaultVersionCode) : base.GetVersionCode(_defaultVersionCode);
    }

    public override string GetChannelID(string _defaultChannelId) {
        return this.isUnityVersion ? this.ProjectConfigObj.GetChannelID(_defaultChannelId) : base.GetChannelID(_defaultChannelId);
    }

    /// <summary>
    /// If the flag is set and ProjectConfigObj is a ProjectConfigBase, this gives the name of
    /// _defaultEnv.
    /// </summary>
    public override string GetDBType(DB_ENV _defaultEnv) {
        return this.isUnityVersion ? this.ProjectConfigObj.GetDBType(_defaultEnv) : base.GetDBType(_defaultEnv);
    }

    public override string GetIDG(string _defaultIDG) {
        return this.isUnityVersion ? this.ProjectConfigObj.GetIDG(_defaultIDG) : base.GetIDG(_defaultIDG);
    }

    public override string GetKEY(string _defaultKey) {
        return this.isUnityVersion ? this.ProjectConfigObj.GetKEY(_defaultKey) : base.GetKEY(_defaultKey);
    }

    /// <summary>
    /// _enableSSL is forwarded to either side, and what it changes depends on the receiver.
    /// ProjectConfigBase ignores it.
    /// </summary>
    public override string GetURL(string _defaultUrl, bool _enableSSL) {
        return this.isUnityVersion ? this.ProjectConfigObj.GetURL(_defaultUrl, _enableSSL) : base.GetURL(_defaultUrl, _enableSSL);
    }

    public override string GetMobileType(MOBILE_TYPE _defaultMobileType) {
        return this.isUnityVersion ? this.ProjectConfigObj.GetMobileType(_defaultMobileType) : base.GetMobileType(_defaultMobileType);
    }

    /// <summary>
    /// Flags forward their default state in the same way. The result is whatever the chosen source
    /// returns for that state.
    /// </summary>
    public override bool AllowShowIPTip(bool _defaultState) {
        return this.isUnityVersion ? this.ProjectConfigObj.AllowShowIPTip(_defaultState) : base.AllowShowIPTip(_defaultState);
    }

    /// <summary>
    /// Channel checks are answered one by one. Nothing here stops more than one from being true.
    /// </summary>
    public override bool IsBaiduChannel(bool _defaultState) {
        return this.isUnityVersion ? this.ProjectConfigObj.IsBaiduChannel(_defaultState) : base.IsBaiduChannel(_defaultState);
    }

    public override bool IsEgameChannel(bool _defaultState) {
        return this.isUnityVersion ? this.ProjectConfigObj.IsEgameChannel(_defaultState) : base.IsEgameChannel(_defaultState);
    }

    public override bool IsWoStoreChannel(bool _defaultState) {
        return this.isUnityVersion ? this.ProjectConfigObj.IsWoStoreChannel(_defaultState) : base.IsWoStoreChannel(_defaultState);
    }
}
