/*
 * Drives the panel shown before a run, displaying gold and gem totals, the active food effect and
 * three start items. OnEnable attaches one handler to all three items, and that handler tracks
 * which item types are switched on so the latest one's description is shown. Invoke_StartGame
 * settles the game mode first, then prepares PK or non-PK state, and finally swaps to the main
 * panel.
 */
using System.Collections;
using System.Collections.Generic;
using GameEnum;
using UnityEngine;

public class ItemBeginPanelLogic : BaseWin
{
    public static ItemBeginPanelLogic m_pIns = null;
    [SerializeField]
    private UnityEngine.GameObject goldObj;
    [SerializeField]
    private UnityEngine.GameObject candyObj;

    public BeginItemInShop IBMoreHPInShop;
    public BeginItemInShop IBDashInShop;
    public BeginItemInShop IBPlaneInShop;

    public UILabel FoodName;     //菜名
    public UILabel FoodDes;      //效果描述
    public UISprite FoodIcon;    //图片

    public UnityEngine.GameObject ShowEff;
    public UnityEngine.GameObject HideEff;

    [SerializeField]
    private UILabel itemDesc;

    public UILabel TotalCoinsTxt;
    public UILabel TotalGemsTxt;

    /// <summary>
    /// Item types currently switched on, in the order they were switched on; the last entry picks
    /// the description text.
    /// </summary>
    List<int> itemUseStateLst = new List<int>();

    void Awake()
    {
        m_pIns = this;
    }

    public void Invoke_StartGame()
    {
        ServerControl.m_pIns.ReCheckVersion();
        // Copies the persisted lantern count into LanternLogic, cast to int.
        Singleton<LanternLogic>.Instance.curRuningLanternNums = (int)GameRunningData.m_pIns.CollectionManager.PersistantCollectionMap[StudyItemType.LANTERN].ItemCount;
        QinZiLogic.m_pIns.QinZiGameStart();

        // Starting from this panel while in level mode puts the previous mode back and makes the
        // first road snow; this must come before the PK check, since the restored mode may be
        // PK_MODE.
        if (UILogic.m_pIns.CurPanelName == PANEL_NAME.ITEMBEGIN_PANEL && Singleton<GameModeControl>.Instance.CurGameMode == GAME_MODE.LEVEL_MODE)
        {
            Singleton<GameModeControl>.Instance.CurGameMode = Singleton<GameModeControl>.Instance.LastGameMode;
            SceneBuilder.m_pIns.FirstRoadType = RoadShapeType.ROAD_SNOW;
        }
        if (Singleton<GameModeControl>.Instance.IsInPKMode())
        {
            //vs rival
            PKEntrancePanelLogic.m_pIns.PKSet();
            PKRunningLogic.m_pIns.SetRoadDistance();
            PKRunningLogic.m_pIns.SetRoadNum2Change();
            RoleControl.m_pIns.PKGameSet();
            RoleControl.m_pIns.PKGameStart();

            // Takes the rival's suit manager from the object with the rival tag and the player's
            // from the current model, so both objects must exist when PK starts.
            Singleton<GameRunningInfo>.Instance.InitPKClothIndex(UnityEngine.GameObject.FindGameObjectWithTag(CommonStr.Instance.RivalStr).GetComponent<HeroSuitManager>(),
                RoleRunLogic.m_pIns.ModelLogicObj.CurrentModel.GetComponent<HeroSuitManager>());
        }
        else
        {
            PKRunningLogic.m_pIns.RestoreRoadNum2Change();
            
            if (PKProgressbar.m_pIns != null)
            {
                PKProgressbar.m_pIns.NonePKInit();
            }
            //进入关卡模式、无限模式、排位赛模式
        }
        SoundPlayerController.m_pIns.FadeSoundByType(string.Empty);
        CameraController.m_pIns.CharacterPanelRoleResetCamera();
        GameUIController.m_pIns._invoke_StartGame();
        UILogic.m_pIns.BringIn(PANEL_NAME.MAIN_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.PAUSE_PANEL);
        CharacterManager.m_pIns.HideAll();
        MainPanelLogic.m_pIns.InitShow();

        SoundController.m_pIns.PlaySoundByName("Button");
    }

    public void InitShow()
    {
        BindCurStatisticsInfoShow(GameRunningData.m_pIns.CurrencyInfoMap);
        IBMoreHPInShop.Init();
        IBDashInShop.Init();
        IBPlaneInShop.Init();
    }

    void OnEnable()
    {
        // Clearing before subscribing keeps selections from an earlier opening out of the
        // description; the label itself keeps its text until the next change.
        itemUseStateLst.Clear();
        IBMoreHPInShop.OnItemUseState += onUseItemStateChange;
        IBDashInShop.OnItemUseState += onUseItemStateChange;
        IBPlaneInShop.OnItemUseState += onUseItemStateChange;
        showFoodDetail();
    }

    void OnDisable()
    {
        IBMoreHPInShop.OnItemUseState -= onUseItemStateChange;
        IBDashInShop.OnItemUseState -= onUseItemStateChange;
        IBPlaneInShop.OnItemUseState -= onUseItemStateChange;
    }

    private void showFoodDetail()
    {
        CookDelicious item = Singleton<NRoleFoodEffMgr>.Instance.CurFoodEffect;
        // Exactly one of the two effect objects is active: ShowEff when a food effect exists,
        // HideEff when it is null.
        ShowEff.SetActive(item != null);
        HideEff.SetActive(item == null);

        if (item != null)
        {
            ExMethod.SetText(FoodName, item.Menu.GetDesc());
            FoodIcon.spriteName = item.Menu.ToString();
            ExMethod.SetText(FoodDes, CKCommon.GetEffectDes(item));
        }
    }

    public void Inovke_GoKitchen()
    {
        UILogic.m_pIns.BringIn(PANEL_NAME.PAN_KITCHEN);
        // Pushes this panel after bringing in the kitchen, the same pairing the coin and candy
        // handlers use.
        UILogic.m_pIns.PushPanel(PANEL_NAME.ITEMBEGIN_PANEL);
        PopPackageLogic.m_pIns.DisplayVipTip(false);
        gameObject.SetActive(false);

        if (Singleton<GameModeControl>.Instance.CurGameMode == GAME_MODE.PK_MODE)
        {
            PKLogic.m_pIns.NPCReset(false);
        }
    }

    private void onUseItemStateChange(int _curType, bool _state)
    {
        if (_state)
        {
            itemUseStateLst.Add(_curType);
        }else
        {
            // Remove drops only the first matching entry, so a type reported on twice stays listed
            // until it is reported off twice.
            itemUseStateLst.Remove(_curType);
        }

        // Example: switching on types 1 then 2 shows type 2's text; switching 2 off falls back to
        // type 1; switching 1 off as well shows the fixed prompt.
        if (itemUseStateLst.Count > 0)
        {
            ExMethod.SetText(itemDesc, ItemClassManager.m_pIns.GetItemDesc(itemUseStateLst[itemUseStateLst.Count - 1]));
        }else
        {
            ExMethod.SetText(itemDesc, "点击图标使用道具");
        }
    }

    public void BindCurStatisticsInfoShow(IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> _currencyInfoMap)
    {
        ExMethod.SetText(TotalCoinsTxt, _currencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue);
        ExMethod.SetText(TotalGemsTxt, _currencyInfoMap[CURRENCY_TYPE.GEM].CurrencyValue);

        // Labels are filled with the current values first, then follow later changes through these
        // handlers; each call to this method attaches another pair.
        _currencyInfoMap[CURRENCY_TYPE.GOLD].OnCurrencyNumChange += delegate(int _currencyValue)
        {
            ExMethod.SetText(TotalCoinsTxt, _currencyValue);
        };
        _currencyInfoMap[CURRENCY_TYPE.GEM].OnCurrencyNumChange += delegate(int _currencyValue)
        {
            ExMethod.SetText(TotalGemsTxt, _currencyValue);
        };
    }

    public void Invoke_AddCoin()
    {
        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.ITEMBEGIN_PANEL);
        PowerupsPanelLogic.m_pIns.InitShow();
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Gold);
    }

    public void Invoke_AddCandy()
    {
        UILogic.m_pIns.BringIn(PANEL_NAME.POWERUPS_PANEL);
        UILogic.m_pIns.PushPanel(PANEL_NAME.ITEMBEGIN_PANEL);
        PowerupsPanelLogic.m_pIns.InitShow();
        PowerupsPanelLogic.m_pIns.ShowOneOptionItem(OptionItem.Candy);
    }

    public void Invoke_BringLastPanelIn()
    {
        UILogic.m_pIns.BringLastPanelIn();
    }

    public void Invoke_PrewarAnswer()
    {
        MagicBoxManager.m_pIns.Invoke_RandomMB();
    }
}
