using System.Reflection;
using GameLogicNew.ItemLogic;
using Xunit;

// Start-up configuration, ads, analytics, push and the 360 SDK holder: the Android bridge.
public class BridgeTests
{
    /// <summary>
    /// Answers are keyed by method name and each differs from the scene's values, so a test can
    /// tell the source: version code 7 against the scene's 1.
    /// </summary>
    private static readonly string[] answers = { "GetVersionName=2.0", "GetVersionCode=7", "GetMobileTP=MT_CHINA_UNICOM", "IsBaiduChannel=true", "GetChannelID=dev" };

    private static void setScene(string _field, object _value)
    {
        // Writes a private field of the scene's ProjectViewControl after the build, so values
        // computed afterwards see the new setting.
        typeof(ProjectViewControl).GetField(_field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Play.Find<ProjectViewControl>("ProjectViewControl"), _value);
    }

    [Theory]
    [InlineData(false, true, true)]     // a device build on a device: the device answers
    [InlineData(true, true, false)]     // the editor version: the scene's values, device or not
    [InlineData(false, false, false)]   // no device: the scene's values
    public void ConfigComesFromTheDeviceOnlyInADeviceBuild(bool _isUnityVersion, bool _attached, bool _fromDevice)
    {
        // Null leaves no device, so AndroidJavaClass throws and the scene's values have to be
        // used.
        Play.Start(_isUnityVersion, _attached ? answers : null);
        ProjectDataManager data = Singleton<ProjectDataManager>.Instance;
        Assert.Equal(_fromDevice ? "2.0" : "1.4", data.VersionName);
        Assert.Equal(_fromDevice ? 7 : 1, data.VersionCode);
        Assert.Equal(_fromDevice ? MOBILE_TYPE.MT_CHINA_UNICOM : MOBILE_TYPE.MT_CHINA_MOBILE, data.MobileType);
        Assert.Equal(_fromDevice, data.IsBaiduChannel);
    }

    [Theory]
    [InlineData(true, "http://dev.example/a.php", "https://dev.example/a.php")]
    [InlineData(false, "https://dev.example/a.php", "http://dev.example/a.php")]
    public void UrlFollowsTheSslSwitch(bool _enableSSL, string _sceneUrl, string _url)
    {
        Play.Start();
        setScene("url_dev", _sceneUrl);
        Singleton<ProjectConfigInfoControl>.Instance.EnableSSL = _enableSSL;
        // Only the scheme changes: the scene URL's host and path come back with http or https
        // picked by the switch.
        Assert.Equal(_url, Singleton<ProjectDataManager>.Instance.URL);
    }

    [Fact]
    public void ApplePayChannelTakesTheAppleChannelAndUrl()
    {
        Play.Start(false, answers);
        setScene("payChannel", PAY_CHANNEL.PC_APPLE);
        Singleton<ProjectConfigInfoControl>.Instance.EnableSSL = true;
        // Even with device answers attached, setting this pay channel after the build switches
        // both the channel id and the URL to the channel's own values.
        Assert.Equal("APPLE", Singleton<ProjectDataManager>.Instance.ChannelID);
        Assert.Equal("https://game.example/1.0/manager_channel_name_ios.php", Singleton<ProjectDataManager>.Instance.URL);
    }

    [Fact]
    public void AdsReachTheDevice()
    {
        UnityEngine.AndroidJavaObject activity = Play.Start(false);
        ADStrategy ads = Singleton<ADStrategy>.Instance;
        ads.Invoke_ShowChaping(100);
        ads.Invoke_ShowHengpingAd(100);
        // A -1 fires nothing: the expected list holds only one StartIntersititial and one
        // StartBannercode.
        ads.Invoke_ShowChaping(-1);
        ads.Invoke_ShowHengpingAd(-1);
        ads.Invoke_DisHengpingAd();
        // Three main-menu taps give a single ShowChapingAd, so that ad fires on the third tap.
        for (int i = 0; i < 3; i++)
        {
            ads.Invoke_ShowChapingMainByTimes();
        }
        Assert.Equal(new[] { "StartIntersititial()", "StartBannercode()", "DestroyBanner()", "ShowChapingAd()" }, activity.Calls);
    }

    [Fact]
    public void ThirdTapCountersAreKeptApart()
    {
        UnityEngine.AndroidJavaObject activity = Play.Start(false);
        ADStrategy ads = Singleton<ADStrategy>.Instance;
        ads.Invoke_ShowChapingMainByTimes();
        ads.Invoke_ShowChapingMainByTimes();
        ads.Invoke_ShowChapingPuaseByTimes();
        ads.Invoke_ShowChapingPuaseByTimes();
        // Two main taps and two pause taps fire nothing, so the counters keep separate counts; the
        // next pause tap is that counter's third.
        Assert.Empty(activity.Calls);
        ads.Invoke_ShowChapingPuaseByTimes();
        Assert.Single(activity.Calls);
    }

    [Theory]
    [InlineData(false, 3)]
    [InlineData(true, 0)]   // the editor version sends nothing
    public void AnalyticsReachTheDevice(bool _isUnityVersion, int _sent)
    {
        UnityEngine.AndroidJavaObject activity = Play.Start(_isUnityVersion);
        UILogic.m_pIns.BringIn(PANEL_NAME.ITEMBEGIN_PANEL);
        ItemBeginPanelLogic.m_pIns.IBDashInShop.Invoke_BuyBeginItem();
        Singleton<CollectManager>.Instance.GemNeedShow(6);
        Singleton<CollectManager>.Instance.GuideFinish(4);
        // The slice [.._sent] keeps the first _sent expected calls: all three on a device build,
        // none in the editor version, where the activity exists but receives nothing.
        Assert.Equal(new[] { "onUseItem(GOLD, 300, 冲刺, 1)", "onSelfItem(GemNeedShow, 6)", "onSelfItemOnce(GuideFinish, 4)" }[.._sent], activity.Calls);
    }

    [Fact]
    public void PushReachesTheDevice()
    {
        UnityEngine.AndroidJavaObject activity = Play.Start(false);
        Singleton<PGPushControl>.Instance.SetPushInfo("20:00");
        Assert.Equal(new[] { "SetPushTime(20:00)" }, activity.Calls);
    }

    /// <summary>
    /// Only the identity of this object is checked, so no members are needed.
    /// </summary>
    private class SDK360 : I360SDK
    {
    }

    [Fact]
    public void SDK4360ControlKeepsItsSDK()
    {
        SDK360 sdk = new SDK360();
        Singleton<SDK4360Control>.Instance.Init(sdk);
        // Assert.Same checks that Init kept this exact reference, not an equal object.
        Assert.Same(sdk, Singleton<SDK4360Control>.Instance.Cur360SDK);
    }
}
