/*
 * An upgrade entry in the shop: Init looks up the item's display info, and updateInfo redraws the
 * icon, name, description, level and upgrade cost, or a full-level marker at maximum level.
 * UpgradeItem has two paths: a tutorial path that allows only scripted items in a fixed order, and
 * a normal path gated by PowerupLogic. After upgrading, both paths refresh the view, recount
 * upgradable items and play an effect.
 */
using ConfigData;
using GameEnum;
using UnityEngine;

public class UpgradeItemInShop : ItemInShopBase
{
    public GameObject ButtonObj;
    public GameObject CurrencyObj;
    public GameObject FullLevelObj;

    public UILabel CurLevel;
    public UILabel MaxLevel;
    public UISprite ItemIcon;

    protected ItemInfo curItemInfo;

    public override void Init()
    {

        curItemInfo = Singleton<PowerupLogic>.Instance.ItemInfoMap[CurItemType];
        updateInfo();
    }
    void updateInfo()
    {
        ExMethod.SetSpriteDynamic(ItemIcon, curItemInfo.AtlasType, curItemInfo.SpriteName, false);  
        // CurrencyNeed is set to the upgrade cost here, not the purchase cost set by the base
        // Init, which this override does not call.
        CurrencyNeed = ItemClassManager.m_pIns.GetCurrencyNeed4Upgrade(CurItemType);
        ExMethod.SetText(ItemName, ItemClassManager.m_pIns.GetItemName(CurItemType));
        ExMethod.SetText(ItemDesc, ItemClassManager.m_pIns.GetItemDesc(CurItemType));
        ExMethod.SetText(CurLevel, "Lv" + ItemClassManager.m_pIns.GetCurLevel(CurItemType));

        // At maximum level the button and cost are hidden; below it, only the first cost pair is
        // shown.
        if (ItemClassManager.m_pIns.IsMaxLevel(CurItemType))
        {
            ButtonObj.SetActive(false);
            CurrencyObj.SetActive(false);
            FullLevelObj.SetActive(true);
        }else
        {
            CurrencyIcon.spriteName = (CurrencyNeed[0].CurrencyType == CURRENCY_TYPE.GOLD) ? "Store_Gold" : "Store_Gem";
            ExMethod.SetText(CurrencyValue, "X" + CurrencyNeed[0].CurrencyValue);
        }
    }

    void showUpgradeEff()
    {
        GameObject effObj = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_POWERUP, false);
        effObj.transform.parent = ItemName.gameObject.transform;
        effObj.transform.localPosition = new Vector3(-6,-56.6f,0);
        // The effect is parented under the name label and removed after 0.7 seconds.
        Destroy(effObj, 0.7f);
    }

    public virtual void Invoke_UpgradeItem()
    {
        UpgradeItem();
    }

    public virtual bool UpgradeItem()
    {

        // During the level-2 tutorial at dialog 5, only two upgrades pass: ICPMagnet first, which
        // also sets the IBPlane tip state, then IBPlane once, which clears it. Any other tap
        // returns false without spending.
        if (Singleton<TutorialControl>.Instance.IsTutorialEnable && LevelTutorialManager.m_pIns.GetCurLevelTutorial(TUTORIAL_STAGE.LV_2).DialogIndex == 5)
        {
            if (CurItemType == GameLogicNew.ItemLogic.ItemType.ICPMagnet && !Singleton<UpgradeTutorial>.Instance.ICPMagnetTutorialTipState)
            {
                DialogManager.m_pIns.ForceClick(new Vector3(120f, 600f, 0), @"FingerAnim");
              
                Singleton<UpgradeTutorial>.Instance.ICPMagnetTutorialTipState = true;
                Singleton<UpgradeTutorial>.Instance.IBPlaneTutorialTipState = true;
                Singleton<CollectManager>.Instance.GuideFinish(4);
            }
            else if (CurItemType == GameLogicNew.ItemLogic.ItemType.IBPlane && Singleton<UpgradeTutorial>.Instance.IBPlaneTutorialTipState)
            {
                DialogManager.m_pIns.ForceClick(new Vector3(-180, 1010, 0), @"FingerAnim");
                Singleton<UpgradeTutorial>.Instance.IBPlaneTutorialTipState = false; 
            }
            else
            {
                return false;
            }
            
            //进入第二个关卡后,道具只有点击后确定是IBPlane 和 ICPMagnet才可以升级

            CurrencyTypeValuePair[] tempCurrencyTypeValuePairs = ItemClassManager.m_pIns.GetCurrencyNeed4Upgrade(CurItemType);

            // This path takes the upgrade cost directly from CurrencyInfoMap instead of going
            // through PowerupLogic as the normal path does.
            ExMethod.UseCurrency(GameRunningData.m_pIns.CurrencyInfoMap, tempCurrencyTypeValuePairs);
            ItemClassManager.m_pIns.UpgradeItem(CurItemType);
            updateInfo();
            SoundController.m_pIns.PlaySoundByName("LevelUp");
            Singleton<PowerupLogic>.Instance.GetCouldUpgradeItemNumber();
            showUpgradeEff();

            if (CurItemType == GameLogicNew.ItemLogic.ItemType.ICPBoxFever)
            {//升级一次，魔法宝箱权重加1
                MagicBoxManager.m_pIns.MBRunningData.Upgrade();
            }
            return true;
        }

        // In the normal path, PowerupLogic decides whether the upgrade is allowed. Only this path
        // updates lottery weights for ICPLottery, while ICPBoxFever updates magic box weights in
        // both paths.
        if (Singleton<PowerupLogic>.Instance.CouldUpgradeItem(CurItemType))
        {
            ItemClassManager.m_pIns.UpgradeItem(CurItemType);
            updateInfo();
            SoundController.m_pIns.PlaySoundByName("LevelUp");
            Singleton<PowerupLogic>.Instance.GetCouldUpgradeItemNumber();
            if (CurItemType == GameLogicNew.ItemLogic.ItemType.ICPLottery)
            {//幸运抽奖升级后权重要改变
                LotteryManager.m_pIns.LRunningData.Upgrade();
            }else
            if(CurItemType == GameLogicNew.ItemLogic.ItemType.ICPBoxFever)
            {//升级一次，魔法宝箱权重加1
                MagicBoxManager.m_pIns.MBRunningData.Upgrade();
            }
            showUpgradeEff();

            return true;
        }
        return false;
    }

    /// <summary>
    /// Queries PowerupLogic only; nothing is spent or upgraded.
    /// </summary>
    public bool WhetherCouldUpgradeItem()
    {
        return Singleton<PowerupLogic>.Instance.WhetherCouldUpgradeItem(CurItemType);
    }

}
