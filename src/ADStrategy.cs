/*
 * Decides when to show interstitial and banner ads, and forwards each request to the current
 * Android object held by AndroidManager. Calls that take a percentage roll a random number on
 * every call. The main-screen and pause-screen calls show an ad on every third tap, and each
 * screen keeps its own counter on the instance. Every Android call is skipped when Content is
 * null.
 */
using System;
using LitJson;
using UnityEngine;

public class ADStrategy
{
    ADStrategy()
    { 
    }

    /// <summary>
    /// Tap counters for the main and pause screens, advanced separately so each screen keeps its
    /// own every-third cycle; neither is reset here.
    /// </summary>
    private int tapTimesMain = 0;
    private int tapTimesPause = 0;

    /// <summary>
    /// 广告接口，_proNum:为触发几率	0~100
    /// </summary>
    /// <param name="_proNum"></param>
    private bool isEnabelInvoke(int _proNum)
    {
        // Range(0, 100) on ints yields 0 to 99 and the test is <=, so _proNum 30 passes on 31 of
        // 100 values, 0 still passes on 1, and 99 or more always passes.
        int tRan = UnityEngine.Random.Range(0, 100);
        Debug.LogError("tRan:" + tRan);
        return tRan <= _proNum;
    }

    /// <summary>
    /// 基于信徒的策略，点击按钮跳转几次跳转界面广告
    /// 主界面用
    /// </summary>
    /// <returns></returns>
    private bool isEbableShowAdByTimesMian()
    {
        tapTimesMain++;
        // The counter rises before the test, so calls 1 and 2 return false and call 3 returns
        // true.
        return tapTimesMain % 3 == 0;
    }

    /// <summary>
    /// 基于信徒的策略，点击按钮跳转几次跳转界面广告
    /// 暂停界面用
    /// </summary>
    /// <returns></returns>
    private bool isEbableShowAdByTimesPause()
    {
        tapTimesPause++;
        return tapTimesPause % 3 == 0;
    }

    /// <summary>
    /// 显示插屏广告
    /// </summary>
    /// <param name="_proNum"></param>
    public void Invoke_ShowChaping(int _proNum)
    {
        UnityEngine.Debug.LogError("Invoke_ShowChaping");
        // The random roll comes before the null check, so the chance is applied whether or not an
        // Android object is present.
        if (isEnabelInvoke(_proNum))
        {
            if (Singleton<AndroidManager>.Instance.CurAndroidObj.Content != null)
            {
                UnityEngine.Debug.LogError("real ShowChapingAd!!");
                Singleton<AndroidManager>.Instance.CurAndroidObj.Content.Call("StartIntersititial");
            }
        }
    }

    /// <summary>
    /// 主界面，显示插屏广告
    /// </summary>
    public void Invoke_ShowChapingMainByTimes()
    {
        UnityEngine.Debug.LogError("Invoke_ShowChapingMainByTimes");
        if (isEbableShowAdByTimesMian())
        {
            if (Singleton<AndroidManager>.Instance.CurAndroidObj.Content != null)
            {
                UnityEngine.Debug.LogError("ShowChapingAdMain!!");
                Singleton<AndroidManager>.Instance.CurAndroidObj.Content.Call("ShowChapingAd");
            }
        }
    }

    /// <summary>
    /// 暂停界面，显示插屏广告
    /// </summary>
    public void Invoke_ShowChapingPuaseByTimes()
    {
        if (isEbableShowAdByTimesPause())
        {
            if (Singleton<AndroidManager>.Instance.CurAndroidObj.Content != null)
            {
                UnityEngine.Debug.LogError("ShowChapingAdPause!!");
                Singleton<AndroidManager>.Instance.CurAndroidObj.Content.Call("ShowChapingAd");
            }
        }
    }

    /// <summary>
    /// 显示横屏广告
    /// </summary>
    /// <param name="_proNum"></param>
    public void Invoke_ShowHengpingAd(int _proNum)
    {
        UnityEngine.Debug.LogError("Invoke_ShowHengpingAd!!");
        if (isEnabelInvoke(_proNum))
        {
            UnityEngine.Debug.LogError("StartBannercode!!");
            if (Singleton<AndroidManager>.Instance.CurAndroidObj.Content != null)
            {
                Singleton<AndroidManager>.Instance.CurAndroidObj.Content.Call("StartBannercode");
            }
        }
    }

    /// <summary>
    /// 横幅广告消失
    /// </summary>
    public void Invoke_DisHengpingAd()
    {
        if (Singleton<AndroidManager>.Instance.CurAndroidObj.Content != null)
        {
            Singleton<AndroidManager>.Instance.CurAndroidObj.Content.Call("DestroyBanner");
        }
    }
}
