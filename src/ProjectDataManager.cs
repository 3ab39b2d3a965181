/// <summary>
/// Resolves project settings such as the database environment, version, keys, channel ID, server
/// URL and several channel flags. Each one is read lazily from a view-control source, passed
/// through a project config, then cached in a field. Init must supply the view control before any
/// public property is read, since every public getter dereferences it; when no config is given, one
/// is built on first use. String values are cached only once they are non-empty, and the version
/// code only once it differs from -1, so those are retried on later reads. The other values use a
/// separate init flag and are computed at most once. For the database environment, channel ID and
/// URL, the view control's pay channel decides whether the config or a direct Apple-specific value
/// is used.
/// </summary>
public class ProjectDataManager : IProjectInfo {
    protected IProjectViewControl CurProjectViewControl;
    private IProjectConfig curProjectConfig;
    private bool isDBEnvInit = false;
    private DB_ENV dbEnv;
    private string versionName;
    private int versionCode = -1;
    private string idg;
    private string key;
    private string channelID;
    private string url;
    private bool isMobileInit = false;
    private MOBILE_TYPE mobileType;
    private bool isPayChannelInit = false;
    private PAY_CHANNEL payChannel = PAY_CHANNEL.PC_THREENET;
    private bool isAllowIPTipInit = false;
    private bool allowIPTip;
    private bool isBaiduChannelInit = false;
    private bool isBaiduChannel;
    private bool isEgameChannelInit = false;
    private bool isEgameChannel;
    private bool isWoStoreChannelInit = false;
    private bool isWoStoreChannel;
    /// <summary>
    /// The constructor is private, so no other class can create instances with new.
    /// </summary>
    private ProjectDataManager() {
    }
    public void Init(IProjectViewControl _projectViewControl, IProjectConfig _projectConfig) {
        this.CurProjectViewControl = _projectViewControl;
        this.curProjectConfig = _projectConfig;
    }
    protected IProjectConfig CurProjectConfig {
        get {
            if (this.curProjectConfig == null) {
                // Fallback when Init got no config. The Android config wrapping a base config is
                // built only when the view control does not report IsUnityVersion; otherwise null
                // is passed in its place.
                this.curProjectConfig = new ProjectConfig4Editor(this.CurProjectViewControl.IsUnityVersion, this.CurProjectViewControl.IsUnityVersion ? null : new ProjectConfig4Android(new ProjectConfigBase()));
            }
            return this.curProjectConfig;
        }
    }
    public DB_ENV DBEnv {
        get {
            if (!this.isDBEnvInit) {
                // The flag is set before the lookup, so if the pay channel is neither three-net
                // nor Apple the field keeps its default value for all later reads.
                this.isDBEnvInit = true;
                if (this.CurProjectViewControl.PayChannel == PAY_CHANNEL.PC_THREENET) {
                    // The config's database type is converted to DB_ENV with Convert2EnumType,
                    // while the Apple branch takes the view control's value as is.
                    this.dbEnv = ExMethod.Convert2EnumType<DB_ENV>(this.CurProjectConfig.GetDBType(this.CurProjectViewControl.DBEnv));
                }
                else if (this.CurProjectViewControl.PayChannel == PAY_CHANNEL.PC_APPLE) {
                    this.dbEnv = this.CurProjectViewControl.DBEnv;
                }
            }
            return this.dbEnv;
        }
    }
    public string VersionName {
        get {
            if (string.IsNullOrEmpty(this.versionName)) {
                this.versionName = this.CurProjectConfig.GetVersionName(this.CurProjectViewControl.VersionName);
            }
            return this.versionName;
        }
    }
    public int VersionCode {
        get {
            // -1 marks a value not yet read; a config result of -1 is therefore not kept and is
            // asked for again on the next read.
            if (this.versionCode == -1) {
                this.versionCode = this.CurProjectConfig.GetVersionCode(this.CurProjectViewControl.VersionCode);
            }
            return this.versionCode;
        }
    }
    public string IDG {
        get {
            if (string.IsNullOrEmpty(this.idg)) {
                this.idg = this.CurProjectConfig.GetIDG(this.CurProjectViewControl.IDG);
            }
            return this.idg;
        }
    }
    public string KEY {
        get {
            if (string.IsNullOrEmpty(this.key)) {
                this.key = this.CurProjectConfig.GetKEY(this.CurProjectViewControl.KEY);
            }
            return this.key;
        }
    }
    public string ChannelID {
        get {
            if (string.IsNullOrEmpty(this.channelID)) {
                // Reads the pay channel live from the view control, not from the cached PayChannel
                // property. For any other channel the field stays empty and the check is repeated
                // on each read.
                if (this.CurProjectViewControl.PayChannel == PAY_CHANNEL.PC_THREENET) {
                    this.channelID = this.CurProjectConfig.GetChannelID(this.CurProjectViewControl.ChannelID);
                }
                else if (this.CurProjectViewControl.PayChannel == PAY_CHANNEL.PC_APPLE) {
                    this.channelID = this.CurProjectViewControl.ChannelID4Apple;
                }
            }
            return this.channelID;
        }
    }
    public string URL {
        get {
            if (string.IsNullOrEmpty(this.url)) {
                if (this.CurProjectViewControl.PayChannel == PAY_CHANNEL.PC_THREENET) {
                    // The SSL setting from ProjectConfigInfoControl's singleton is fixed into the
                    // cached URL on first read, so later changes to that setting don't apply here.
                    this.url = this.CurProjectConfig.GetURL(this.CurProjectViewControl.URL, Singleton<ProjectConfigInfoControl>.Instance.EnableSSL);
                }
                else if (this.CurProjectViewControl.PayChannel == PAY_CHANNEL.PC_APPLE) {
                    this.url = this.CurProjectViewControl.URL4Apple;
                }
            }
            return this.url;
        }
    }
    public MOBILE_TYPE MobileType {
        get {
            if (!this.isMobileInit) {
                this.isMobileInit = true;
                this.mobileType = ExMethod.Convert2EnumType<MOBILE_TYPE>(this.CurProjectConfig.GetMobileType(this.CurProjectViewControl.MobileType));
            }
            return this.mobileType;
        }
    }
    public PAY_CHANNEL PayChannel {
        get {
            if (!this.isPayChannelInit) {
                this.isPayChannelInit = true;
                // Snapshots the view control's channel on first read; later changes are not seen
                // by this property, though the other getters still read the channel live.
                this.payChannel = this.CurProjectViewControl.PayChannel;
            }
            return this.payChannel;
        }
    }
    public bool AllowIPTip {
        get {
            if (!this.isAllowIPTipInit) {
                this.isAllowIPTipInit = true;
                this.allowIPTip = this.CurProjectConfig.AllowShowIPTip(this.CurProjectViewControl.AllowShowIPTip);
            }
            return this.allowIPTip;
        }
    }
    public bool IsBaiduChannel {
        get {
            if (!this.isBaiduChannelInit) {
                this.isBaiduChannelInit = true;
                this.isBaiduChannel = this.CurProjectConfig.IsBaiduChannel(this.CurProjectViewControl.IsBaiduChannel);
            }
            return this.isBaiduChannel;
        }
    }
    public bool IsEgameChannel {
        get {
            if (!this.isEgameChannelInit) {
                this.isEgameChannelInit = true;
                this.isEgameChannel = this.CurProjectConfig.IsEgameChannel(this.CurProjectViewControl.IsEgameChannel);
            }
            return this.isEgameChannel;
        }
    }
    public bool IsWoStoreChannel {
        get {
            if (!this.isWoStoreChannelInit) {
                this.isWoStoreChannelInit = true;
                this.isWoStoreChannel = this.CurProjectConfig.IsWoStoreChannel(this.CurProjectViewControl.IsWoStoreChannel);
            }
            return this.isWoStoreChannel;
        }
    }
}
