/*
 * Drives the hero upgrade panel. It upgrades the current hero's skill on a button press, plays
 * level-up effects and voice, refreshes the property views, and routes purchase and currency
 * buttons to other panels. It publishes itself through the static m_pIns and reaches other systems
 * through their static instances and singletons, taking the hero from
 * GameRunningData.m_pIns.CurHeroType. Enabling the panel enlarges and places the previewed
 * character and turns on the upgrade effect; disabling restores the scale and turns the effect
 * off. While shown, Update flips the property view between two displays every four seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

using GameLogicNew;

public class UpgradePanelLogic : BaseWin
{
    //升级的时候的特效所在的LEVEL
    [HideInInspector]
    private GameObject levelUpEffectRoot;

    public Animation IntroduceAnim;

    [SerializeField]
    private UIPlayTween[] forceColseTweenArr;

    // 属性显示管理
    [SerializeField]
    PropertyViewManager propertyViewManager;

    // 能力区域文本
    public UILabel ChefLabel;

    [SerializeField]
    GameObject freshRoot; //新手引导时需要一直逆向移动的节点

    [SerializeField]
    GameObject goldObj;   // 金币
    
    [SerializeField]
    GameObject gemObj; // 水晶

    [SerializeField]
    UISprite BG;

    float timer = 0; // 计时

    bool showFoodEff = false; // 摆盘属性是否显示摆盘特效

    /// <summary>
    /// Set in Awake, so only the most recently awakened panel is reachable through it.
    /// </summary>
    public static UpgradePanelLogic m_pIns = null;

    void Awake()
    {
        m_pIns = this;

        // RoleModel.m_pIns must already be set when this Awake runs, since the effect root is read
        // from it here.
        levelUpEffectRoot = RoleModel.m_pIns.LevelUpEffectRoot;
        this.upgradeView = this.GetComponent<UpgradeView>();

        EventDelegate.Add(this.GetComponent<TweenPosition>().onFinished, () =>
        {
            PopPackageLogic.m_pIns.CallBack_RefreshUI(freshRoot);
        });

        // Null slots in the inspector array are skipped, and the rest are registered with
        // InitPanelData.
        for (int i = 0; i < this.forceColseTweenArr.Length; i++)
        {
            if (forceColseTweenArr[i] != null)
            {
                Singleton<InitPanelData>.Instance.RegistTween(this.forceColseTweenArr[i]);
            }
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        // For example, at 60 fps about 240 frames accumulate before the flip. The timer resets to
        // zero rather than subtracting 4, so any overshoot is discarded.
        if (timer >= 4f) // 4s 切换一次
        {
            timer = 0;

            showFoodEff = !showFoodEff;

            propertyViewManager.ShowProInfo(GameRunningData.m_pIns.CurHeroType, showFoodEff);
        }
    }

    private UpgradeView upgradeView = null;
    public void InitShow()
    {
        this.upgradeView.ShowProInfo(GameRunningData.m_pIns.CurHeroType);
        propertyViewManager.ShowProInfo(GameRunningData.m_pIns.CurHeroType, false);

        this.upgradeView.ShowSkillDescTxt(GameRunningData.m_pIns.CurHeroType);

        GameRunningData.m_pIns.RegistUpgrade(this);
    }

    //升级一个技能
    public void Invoke_UpgradeNormal()
    {
        // TutorialUpgrade decides whether a normal upgrade goes ahead: -1 stops here, 0 and 1
        // continue, and any other value leaves the switch with nothing done.
        int State = Singleton<UpgradeTutorial>.Instance.TutorialUpgrade();
        
        switch (State)
        {
            case -1: //the tutorial is processing, not triger upgrades normall.
                return;
            case 0:
            case 1:
                // The HP property type is passed for every upgrade. When UpgradeHeroSkill returns
                // false, only the button sound plays.
                if (GameRunningData.m_pIns.UpgradeHeroSkill(GameRunningData.m_pIns.CurHeroType, GameLogicNew.RoleLogicNew.RolePropertyType.HP))
                {
                    this.levelUpSpecialEffect();

                    SoundController.m_pIns.PlaySoundByName("LevelUp", false);

                    propertyViewManager.ShowProInfo(GameRunningData.m_pIns.CurHeroType, false);
                    this.upgradeView.ShowProInfo(GameRunningData.m_pIns.CurHeroType);

                    CharacterPanelLogic.m_pIns.ShowCouldUpdateNumber();

                    //when the role upgrade to the maximum level, display the 弹窗.
                    if (this.upgradeView.AchieveMaxLevel(GameRunningData.m_pIns.CurHeroType))
                    {
                        PopPackageLogic.m_pIns.ShowMaxLevel();
                    }

                    //手动刷新 主界面 厨师的属性值
                    RoleRunLogic.m_pIns.LoadAndRefreshHeroProperty(GameRunningData.m_pIns.CurHeroType);


                    // The hero voice line plays only outside the tutorial and when no earlier line
                    // is in cooldown. beInCD clears clip.length + 1 s later (for example 3.2 s for
                    // a 2.2 s clip), or at once when no clip is returned.
                    if ( !Singleton<TutorialControl>.Instance.IsTutorialEnable && !beInCD)
                    {
                        beInCD = true;
                        UnityEngine.AudioClip clip = SoundController.m_pIns.PlaySoundByName(Singleton<GameRunningInfo>.Instance.RoleSoundData(GameRunningData.m_pIns.CurHeroType).LvUpgrade, false);
                        if (clip != null)
                            Singleton<InvokeManager>.Instance.Invoke(clip.length + 1.0f, () => { beInCD = false; });
                        else
                            beInCD = false;
                    }
                }
                else
                {
                    SoundController.m_pIns.PlaySoundByName("Button", false);
                }
                break;
        }
    }
    /// <summary>
    /// Cooldown flag for the hero upgrade voice; only Invoke_UpgradeNormal sets and clears it.
    /// </summary>
    bool beInCD = false;

    // Invoke Button onClick ------------------------
    public UILabel TotalCoinsTxt;
    public UILabel TotalGemsTxt;

    /// <summary>
    /// Both GOLD and GEM entries must be present, or the indexer throws. The labels are set now and
    /// then kept current by change handlers, and each call adds another pair of handlers.
    /// </summary>
    public void BindCurStatisticsInfoShow(IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> _currencyInfoMap)
    {
        TotalCoinsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue);
        TotalGemsTxt.SetText(_currencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue);

        _currencyInfoMap[CURRENCY_TYPE.GOLD].OnCurrencyNumChange += (int _currencyValue) => { TotalCoinsTxt.SetText(_currencyValue); };
        _currencyInfoMap[CURRENCY_TYPE.GEM].OnCurrencyNumChange += (int _currencyValue) => { TotalGemsTxt.SetText(_currencyValue); };
    }

    /// <summary>
    /// 一键升级按钮
    /// </summary>
    public void Invoke_UpgradeAllByOneClick() //这个是购买的按钮
    {
        // The click sound plays before the tutorial check, so it is heard even when the purchase
        // is blocked.
        SoundController.m_pIns.PlaySoundByName("Button", false);

        if (Singleton<TutorialControl>.Instance.IsTutorialEnable)
        {
            return;
        }

        PayManager.m_pIns.callPluginPurchase(PayType.Item4, null, null);
    }

    /// <summary>
    /// The views are refreshed for the given hero type, while the voice line is chosen by the
    /// current hero type.
    /// </summary>
    public void UpgradeAllByOneClickSuccess(int _heroType)
    {
        this.levelUpSpecialEffect();
        this.upgradeView.ShowProInfo(_heroType);
        propertyViewManager.ShowProInfo(_heroType, false);

        SoundController.m_pIns.PlaySoundByName(Singleton<GameRunningInfo>.Instance.RoleSoundData(GameRunningData.m_pIns.CurHeroType).LvUpgrade, false);
    }

    /// <summary>
    /// Timeline from the call: the introduction animation shows at 0.5 s, the skill description
    /// refreshes at 0.7 s, the star effect is destroyed at 1.0 s and the main effect at 1.2 s, and
    /// the root and animation are hidden at 2.0 s.
    /// </summary>
    private void levelUpSpecialEffect()
    {
        levelUpEffectRoot.SetActive(true);

        GameObject anim = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_ROLELEVELUP, false);
        anim.transform.parent = levelUpEffectRoot.transform;
        anim.transform.localPosition = Vector3.zero;

        Destroy(anim, 1.2f);


        GameObject starEffect = EffectFactory.m_pInstance.CreateEffect(EFFECT_TYPE.EFFECT_ROLELEVELUP2, false);
        starEffect.transform.parent = levelUpEffectRoot.transform;
        starEffect.transform.localPosition = new Vector3(0, 1, 1);
        Destroy(starEffect, 1.0f);

        Singleton<InvokeManager>.Instance.Invoke(0.5f, introduceAnim);
        Singleton<InvokeManager>.Instance.Invoke(2.0f, DestroyLevelUpEff);
    }

    /// <summary>
    /// Undoes the activation done by levelUpSpecialEffect and introduceAnim.
    /// </summary>
    public void DestroyLevelUpEff()// called by manager , so please don't update the name with lowcase.
    {
        levelUpEffectRoot.SetActive(false);
        IntroduceAnim.gameObject.SetActive(false);
    }

    private void introduceAnim()
    {
        IntroduceAnim.gameObject.SetActive(true);
        IntroduceAnim.Play();
        // The description waits 0.2 s into the animation before switching to the new skill text.
        Singleton<InvokeManager>.Instance.Invoke(0.2f, changeDesc);
    }

    private void changeDesc()
    {
        this.upgradeView.ShowSkillDescTxt(GameRunningData.m_pIns.CurHeroType);
    }

    /// <summary>
    /// This is blocked during the tutorial. Otherwise it opens the powerups panel showing only the
    /// gold option; Invoke_AddCandy does the same for candy.
    /// </summary>
    public void Invoke_AddCoin()
    {
        if (Singleton<TutorialControl>.Instance.IsTutorialEnable)
        {
            return;
        }

        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.UPGRADE_PANEL);
        PowerupsPanelLogic.m_pIns.InitShow();

        // Show One 
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Gold);
    }

    public void Invoke_AddCandy()
    {
        if (Singleton<TutorialControl>.Instance.IsTutorialEnable)
        {
            return;
        }

        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.UPGRADE_PANEL);
        PowerupsPanelLogic.m_pIns.InitShow();

        // Show One 
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Candy);
    }

    public void Invoke_Return()
    {
        Singleton<UpgradeTutorial>.Instance.UpgradePanelReturnTutorial();
    }

    // ==============================================
    // 界面控制与UI计算
    // ==============================================
    void OnEnable()
    {
        SetRoleScale();
        RoleModel.m_pIns.SetUpgradeEff(true);

        this.ChefLabel.SetText("厨师技能：" + Singleton<CookConfigDataManager>.Instance.CookChefDataMap[(CK_ChefType)GameRunningData.m_pIns.CurHeroType].Des);
    }

    /// <summary>
    /// Scale per role, indexed by PreSeeRoleType - 1, so role types 1 to 6 map to entries 0 to 5.
    /// For example, type 4 uses index 3 and scale 2.0. A type outside 1 to 6 makes the list index
    /// throw.
    /// </summary>
    private List<float> ls_roleScale = new List<float>()
    {
        2.5f,    1.2f,   1.3f,   2.0f,   2.8f,     2.5f
    };
    /// <summary>
    /// 升级界面设为最大
    /// </summary>
    public void SetRoleScale()
    {
        int i = CharacterPanelLogic.m_pIns.PreSeeRoleType - 1;
        CharacterManager.m_pIns[i].transform.localScale = Vector3.one * ls_roleScale[i];

        // 此时的人物位置
        CharacterManager.m_pIns[i].transform.localPosition = new Vector3(1.07f, 2.0f);
    }

    public void RestRoleScale()
    {
        int i = CharacterPanelLogic.m_pIns.PreSeeRoleType - 1;
        CharacterManager.m_pIns[i].transform.localScale = Vector3.one * ls_roleScale[i];
        // The list scale is set first, then RoleModel.RestToInitScale is called for the same
        // preview type.
        RoleModel.m_pIns.RestToInitScale(CharacterPanelLogic.m_pIns.PreSeeRoleType);
    }

    //退出升级界面还原
    void OnDisable()
    {
        // Reverses OnEnable: the character scale is reset and the upgrade effect on RoleModel is
        // turned off.
        RestRoleScale();
        RoleModel.m_pIns.SetUpgradeEff(false);
    }
}
