/*
 * Inspector-set project settings component that chooses the configuration source on Awake. It
 * registers itself and a push sender with shared singletons. With the Unity-version flag set it
 * uses the editor configuration; otherwise it uses the Android one backed by a ProjectConfigBase
 * fallback. It also serves the settings as read-only properties. The URL properties rewrite their
 * scheme once, on first read, to match the SSL setting from ProjectConfigInfoControl.
 */
using System;
using UnityEngine;

public class ProjectViewControl : MonoBehaviour, IProjectViewControl, IProjectInfo {
    /// <summary>
    /// These are one-shot flags, one per URL. Once a flag is set, the stored URL already holds the
    /// filtered value and is returned as is, so a later change to the SSL setting is not picked up.
    /// </summary>
    private bool isUrl4AppleInit = false;
    [SerializeField]
    private DB_ENV dbEnv;
    
    [SerializeField]
    private PAY_CHANNEL payChannel = PAY_CHANNEL.PC_THREENET;
    [SerializeField]
    private string channelID4Apple    = "APPLE";
    [SerializeField]
    private string url4Apple = "http://game.example/1.0/manager_channel_name_ios.php";
    [SerializeField]
    private string versionName = "1.4";
    [SerializeField]
    private int versionCode = 1;
    [SerializeField]
    private string idg = "YOUR_IDG";
    [SerializeField]
    private string key = "YOUR_KEY";
    [SerializeField]
    private string channelID = "unknown";
    private bool isUrl4PRDInit = false;
    [SerializeField]
    private string url_prd = "http://game.example/1.0/manager_channel_name.php";
    private bool isUrl4DEVInit = false;
    [SerializeField]
    private string url_dev = "http://game.example/1.0/manager_channel_name_test_2.1.php";
    [SerializeField]
    private MOBILE_TYPE mobileType;    
    [SerializeField]
    private bool active360SDK;
    [SerializeField]
    private bool isUnityVersion;
    [SerializeField]
    private bool allowShowIPTip;
    [SerializeField]
    private bool isBaiduChannel;
    [SerializeField]
    private bool isEgameChannel;
    [SerializeField]
    private bool isWoStoreChannel;
    
    private void Awake() {
        IProjectConfig _projectConfig_ = null;
        // The same flag drives the push sender and GameRunningInfo, so in the Unity version push
        // calls do nothing either.
        if (this.IsUnityVersion) {
            _projectConfig_ = new ProjectConfig4Editor(this.IsUnityVersion, null);
        }
        else {
            // The Android config wraps a fresh ProjectConfigBase, which answers whenever no
            // activity is available.
            _projectConfig_ = new ProjectConfig4Android(new ProjectConfigBase());
        }
        Singleton<ProjectDataManager>.Instance.Init(this, _projectConfig_);
        Singleton<PGPushControl>.Instance.Init(new PGPush(this.IsUnityVersion));
        Singleton<GameRunningInfo>.Instance.IsUnityVersion = this.IsUnityVersion;
    }

    public PAY_CHANNEL PayChannel {
        get {
            return this.payChannel;
        }
    }
    public string ChannelID4Apple {
        get {
            return this.channelID4Apple;
        }
    }
    public string URL4Apple {
        get {
            if (!this.isUrl4AppleInit) {
                this.isUrl4AppleInit = true;
                this.url4Apple = this.filterUrl(this.url4Apple);
            }
            return this.url4Apple;
        }
    }
    protected string filterUrl(string _url) {
        string _retURL_ = string.Empty;
        if (Singleton<ProjectConfigInfoControl>.Instance.EnableSSL) {
            if (_url.StartsWith("https")) {
                _retURL_ = _url;
            }
            else if (_url.StartsWith("http")) {
                _retURL_ = _url.Replace("http", "https");
            }
            else {
                Debug.LogError("URL ERROR!!!!!!");
            }
        }
        else {
            if (_url.StartsWith("https")) {
                _retURL_ = _url.Replace("https", "http");
            }
            else if (_url.StartsWith("http")) {
                _retURL_ = _url;
            }
            else {
                Debug.LogError("URL ERROR!!!!!!");
            }
        }
        return _retURL_;
    }
    public DB_ENV DBEnv {
        get {
            return this.dbEnv;
        }
    }
    public string VersionName {
        get {
            return this.versionName;
        }
    }
    public int VersionCode {
        get {
            return this.versionCode;
        }
    }
    public string IDG {
        get {
            return this.idg;
        }
    }
    public string KEY {
        get {
            return this.key;
        }
    }
    public string ChannelID {
        get {
            return this.channelID;
        }
    }
    /// <summary>
    /// DB_ENV.ENV_PRD selects the production URL, and any other environment gets the dev URL. Each
    /// URL is filtered and cached under its own flag.
    /// </summary>
    public string URL {
        get {
            if (this.DBEnv == DB_ENV.ENV_PRD) {
                if (!this.isUrl4PRDInit) {
                    this.isUrl4PRDInit = true;
                    this.url_prd = this.filterUrl(this.url_prd);
                }
                return this.url_prd;
            }
            else {
                if (!this.isUrl4DEVInit) {
                    this.isUrl4DEVInit = true;
                    this.url_dev = this.filterUrl(this.url_dev);
                }
                return this.url_dev;
            }
        }
    }
    public MOBILE_TYPE MobileType {
        get {
            return this.mobileType;
        }
    }
    public bool Active360SDK {
        get {
            return this.active360SDK;
        }
    }
    public bool IsUnityVersion {
        get {
            return this.isUnityVersion;
        }
    }
    public bool AllowShowIPTip {
        get {
            return this.allowShowIPTip;
        }
    }
    public bool IsBaiduChannel {
        get {
            return this.isBaiduChannel;
        }
    }
    public bool IsEgameChannel {
        get {
            return this.isEgameChannel;
        }
    }
    public bool IsWoStoreChannel {
        get {
            return this.isWoStoreChannel;
        }
    }
}
