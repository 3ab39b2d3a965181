/// <summary>
/// Answers each project setting from the current activity's Java getters when an activity is
/// available, and from the wrapped IProjectConfig otherwise. The choice is made on every call. Only
/// the fallback path uses the default arguments; the Java path ignores them, except that GetURL
/// passes the SSL flag on. The bridge comes lazily from AndroidManager, and a null wrapped config
/// is replaced by a new ProjectConfigBase on the first fallback. Java method names must match
/// exactly, for example GetMobileType calls GetMobileTP. Each method is virtual, so a subclass can
/// replace single answers.
/// </summary>
public class ProjectConfig4Android : IProjectConfig {
    private IAndroid androidObj;
    private IProjectConfig projectConfigObj;
    
    public ProjectConfig4Android(IProjectConfig _projectConfigObj) {
        this.projectConfigObj = _projectConfigObj;
    }

    public IAndroid AndroidObj {
        get {
            if (this.androidObj == null) {
                this.androidObj = Singleton<AndroidManager>.Instance.CurAndroidObj;
            }
            return this.androidObj;
        }
    }

    public IProjectConfig ProjectConfigObj {
        get {
            if (this.projectConfigObj == null) {
                this.projectConfigObj = new ProjectConfigBase();
            }
            return this.projectConfigObj;
        }
    }

    public virtual string GetVersionName(string _defaultVersionName) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<string>("GetVersionName");
        }
        else {
            return this.ProjectConfigObj.GetVersionName(_defaultVersionName);
        }
    }

    public virtual int GetVersionCode(int _defaultVersionCode) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<int>("GetVersionCode");
        }
        else {
            return this.ProjectConfigObj.GetVersionCode(_defaultVersionCode);
        }
    }

    public virtual string GetChannelID(string _defaultChannelId) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<string>("GetChannelID");
        }
        else {
            return this.ProjectConfigObj.GetChannelID(_defaultChannelId);
        }
    }

    public virtual string GetDBType(DB_ENV _defaultEnv) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<string>("GetDBType");
        }
        else {
            return this.ProjectConfigObj.GetDBType(_defaultEnv);
        }
    }

    public virtual string GetIDG(string _defaultIDG) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<string>("GetIDG");
        }
        else {
            return this.ProjectConfigObj.GetIDG(_defaultIDG);
        }
    }

    public virtual string GetKEY(string _defaultKey) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<string>("GetKEY");
        }
        else {
            return this.ProjectConfigObj.GetKEY(_defaultKey);
        }
    }

    public virtual string GetURL(string _defaultUrl,bool _enableSSL) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<string>("GetURL", _enableSSL);
        }
        else {
            return this.ProjectConfigObj.GetURL(_defaultUrl,_enableSSL);
        }
    }

    public virtual string GetMobileType(MOBILE_TYPE _defaultMobileType) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<string>("GetMobileTP");
        }
        else {
            return this.ProjectConfigObj.GetMobileType(_defaultMobileType);
        }
    }

    public virtual bool AllowShowIPTip(bool _defaultState) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<bool>("AllowShowIPTip");
        }
        else {
            return this.ProjectConfigObj.AllowShowIPTip(_defaultState);
        }
    }

    public virtual bool IsBaiduChannel(bool _defaultState) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<bool>("IsBaiduChannel");
        }
        else {
            return this.ProjectConfigObj.IsBaiduChannel(_defaultState);
        }
    }

    public virtual bool IsEgameChannel(bool _defaultState) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<bool>("IsEgameChannel");
        }
        else {
            return this.ProjectConfigObj.IsEgameChannel(_defaultState);
        }
    }

    public virtual bool IsWoStoreChannel(bool _defaultState) {
        if (this.AndroidObj.Content != null) {
            return this.AndroidObj.Content.Call<bool>("IsWoStoreChannel");
        }
        else {
            return this.ProjectConfigObj.IsWoStoreChannel(_defaultState);
        }
    }
}
