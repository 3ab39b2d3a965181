/*
 * Asks the Android device to charge for an item and grants the item only when the device reports
 * success. If there is no device or it answers false, the failure callback runs instead. On
 * success, Item4 sets the current hero to the maximum level and tells the upgrade panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PayManager : MonoBehaviour
{
    public static PayManager m_pIns = null;
    public Dictionary<PayType, PayItem> ShopItemMap = new Dictionary<PayType, PayItem>()
    {
        { PayType.Item4, new PayItem(12) },     //一键升满级，12元
        { PayType.Item6, new PayItem(6) },      //6个钻石
    };

    void Awake()
    {
        m_pIns = this;
    }

    //由设备付费，没有设备或没付成功则什么也不给
    public void callPluginPurchase(PayType _payType, Action _onSuccess, Action _onFail)
    {
        AndroidJavaObject content = Singleton<AndroidManager>.Instance.CurAndroidObj.Content;
        // With a device attached, a PayType missing from ShopItemMap throws KeyNotFoundException.
        // Only Item4 and Item6 are listed.
        if (content == null || !content.Call<bool>("Pay", _payType.ToString(), ShopItemMap[_payType].Value))
        {
            Debug.Log("Pay " + _payType + " unpaid");
            if (_onFail != null)
            {
                _onFail();
            }
            return;
        }
        if (_payType == PayType.Item4)
        {
            int heroType = GameRunningData.m_pIns.CurHeroType;
            GameRunningData.m_pIns.HeroLevelMap[heroType] = GameRunningData.HeroMaxLevel;
            UpgradePanelLogic.m_pIns.UpgradeAllByOneClickSuccess(heroType);
        }
        if (_onSuccess != null)
        {
            _onSuccess();
        }
    }
}
