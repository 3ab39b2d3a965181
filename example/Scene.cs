/*
 * Builds the game scene by hand: one inactive object per manager type, panels and item slots as
 * their children, and a child object made for each empty serialized reference. Build does the
 * setup once, and Wait then steps game time. Order matters in two places. Private references are
 * set before fill runs, so fill leaves them alone. Objects stay inactive until every reference is
 * in place, because Unity runs Awake only when an object becomes active.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using GameLogicNew.ItemLogic;
using UnityEngine;

// The host's part that Unity does from the scene file: one object for each manager and panel, the
// serialized references filled with child objects, then the managers woken; the panels start hidden.
public static class Scene
{
    /// <summary>
    /// Each type's name becomes its object's name. The first entry must stay ProjectViewControl,
    /// because Build sets isUnityVersion on all[0].
    /// </summary>
    private static readonly Type[] managers =
    {
        typeof(ProjectViewControl), typeof(GameRunningData), typeof(ItemClassManager), typeof(SoundController),
        typeof(SoundPlayerController), typeof(UILogic), typeof(ServerControl), typeof(QinZiLogic),
        typeof(SceneBuilder), typeof(PKEntrancePanelLogic), typeof(PKRunningLogic), typeof(PKLogic),
        typeof(PKProgressbar), typeof(CameraController), typeof(GameUIController), typeof(CharacterManager),
        typeof(RoleRunLogic), typeof(RoleModel), typeof(CharacterPanelLogic), typeof(PopPackageLogic),
        typeof(EffectFactory), typeof(MagicBoxManager), typeof(LotteryManager), typeof(LevelTutorialManager),
        typeof(DialogManager), typeof(PayManager), typeof(TimerUpdater), typeof(LanterShopRuleView),
    };

    // what a scene starts hidden
    private static readonly string[] hidden = { "FullLevelObj", "maxLevelTip", "LevelUpEffectRoot", "Finger" };

    public static void Build(bool _isUnityVersion)
    {
        MonoBehaviour.Unload();
        List<Component> all = new List<Component>();
        foreach (Type t in managers)
        {
            all.Add(add(t.Name, t));
        }
        set(all[0], "isUnityVersion", _isUnityVersion);
        Component characters = all.Find(c => c is CharacterManager);
        // Six role models named Role1 to Role6 are made under the CharacterManager object, each
        // with a HeroSuitManager; roles[0] is Role1.
        GameObject[] roles = new GameObject[6];
        for (int i = 0; i < roles.Length; i++)
        {
            roles[i] = ((Component)child(characters, "Role" + (i + 1), typeof(HeroSuitManager))).gameObject;
        }
        set(characters, "roleModels", roles);
        // Adding the rival to all lets the shared fill and activation passes reach it.
        Component rival = add("Rival", typeof(RoleControl));
        rival.gameObject.tag = CommonStr.Instance.RivalStr;
        rival.gameObject.AddComponent<HeroSuitManager>();
        all.Add(rival);

        ItemBeginPanelLogic itemBegin = (ItemBeginPanelLogic)panel("ItemBeginPanel", typeof(ItemBeginPanelLogic), PANEL_NAME.ITEMBEGIN_PANEL);
        // This panel is filled ahead of the shared pass because the next line reads the three slot
        // fields that fill creates.
        fill(itemBegin);
        BeginItemInShop[] beginItems = { itemBegin.IBMoreHPInShop, itemBegin.IBDashInShop, itemBegin.IBPlaneInShop };
        for (int i = 0; i < beginItems.Length; i++)
        {
            // An i of 0, 1 or 2 gives ItemType 1, 2 or 3, matching the slot order IBMoreHP,
            // IBDash, IBPlane.
            beginItems[i].CurItemType = ItemType.IBMoreHP + i;
            // the count sits on a badge of its own, which the item shows while it holds some
            GameObject badge = new GameObject("NumberBg");
            badge.transform.parent = beginItems[i].transform;
            beginItems[i].SurplusNumber.transform.parent = badge.transform;
        }
        // Setting itemShops before fill stops fill from putting its own one-element array there.
        MainPanelLogic main = (MainPanelLogic)panel("MainPanel", typeof(MainPanelLogic), PANEL_NAME.MAIN_PANEL);
        set(main, "itemShops", items<ItemInMainPanelShop>(main, ItemType.IBDash, ItemType.IBPlane));
        PowerupsPanelLogic powerups = (PowerupsPanelLogic)panel("PowerupsPanel", typeof(PowerupsPanelLogic), PANEL_NAME.POWERUPS_PANEL);
        set(powerups, "upgradeItems", items<UpgradeItemInShop>(powerups, ItemType.IBMoreHP, ItemType.IBDash, ItemType.IBPlane, ItemType.ICPMagnet, ItemType.ICPBoxFever, ItemType.ICPLottery));
        BaseWin upgrade = panel("UpgradePanel", typeof(UpgradePanelLogic), PANEL_NAME.UPGRADE_PANEL);
        upgrade.gameObject.AddComponent<TweenPosition>();
        // The pause and kitchen panels are plain BaseWin objects carrying only a PanelName; all
        // six panels go to UILogic's private panels field.
        BaseWin[] panels = { itemBegin, main, powerups, upgrade, panel("PausePanel", typeof(BaseWin), PANEL_NAME.PAUSE_PANEL), panel("KitchenPanel", typeof(BaseWin), PANEL_NAME.PAN_KITCHEN) };
        set(all.Find(c => c is UILogic), "panels", panels);

        // fill skips references that are already set, so the arrays and role models assigned above
        // are kept, and a second pass over ItemBeginPanel adds nothing.
        all.ForEach(fill);
        Array.ForEach(panels, fill);
        fill(upgrade.gameObject.AddComponent<UpgradeView>());
        // Only managers and the rival are switched on, so the panels stay inactive, and each Awake
        // sees its references already filled.
        foreach (Component c in all)
        {
            c.gameObject.SetActive(true);
        }
    }

    // runs frames of 0.1 s for _seconds of game time
    public static void Wait(float _seconds)
    {
        // Frames are counted by adding 0.1 until _seconds is reached. For 0.25 frames run at 0,
        // 0.1 and 0.2, three in all; zero or a negative value runs none.
        for (float t = 0; t < _seconds; t += 0.1f)
        {
            MonoBehaviour.Frame(0.1f);
        }
    }

    private static Component add(string _name, Type _type)
    {
        // The object is switched off before the component is added, so the component's Awake waits
        // for activation.
        GameObject go = new GameObject(_name);
        go.SetActive(false);
        return go.AddComponent(_type);
    }

    private static BaseWin panel(string _name, Type _type, PANEL_NAME _panelName)
    {
        BaseWin win = (BaseWin)add(_name, _type);
        win.PanelName = _panelName;
        return win;
    }

    private static T[] items<T>(Component _panel, params int[] _itemTypes) where T : ItemInShopBase
    {
        T[] items = new T[_itemTypes.Length];
        for (int i = 0; i < items.Length; i++)
        {
            // The child is named after the ItemType constant with the matching value, so 4 gives
            // "ICPMagnet"; a value that no constant has makes Find return null, and reading Name
            // then throws.
            items[i] = (T)child(_panel, Array.Find(typeof(ItemType).GetFields(), f => (int)f.GetValue(null) == _itemTypes[i]).Name, typeof(T));
            items[i].CurItemType = _itemTypes[i];
        }
        return items;
    }

    private static object child(Component _parent, string _name, Type _type)
    {
        GameObject go = new GameObject(_name);
        go.transform.parent = _parent.transform;
        // Names listed in hidden, such as DialogManager's Finger field, give an inactive child;
        // every other child is set active.
        go.SetActive(Array.IndexOf(hidden, _name) < 0);
        // Asking for GameObject returns the bare object. Any other type gets that component, which
        // is filled in turn, so references nest as deep as the types declare them.
        if (_type == typeof(GameObject))
        {
            return go;
        }
        Component c = go.AddComponent(_type);
        fill(c);
        return c;
    }

    // fills each serialized reference that is still empty with a child object
    private static void fill(Component _owner)
    {
        // The walk goes from the concrete type up to, but not including, MonoBehaviour, and
        // DeclaredOnly makes each level's private fields appear once.
        for (Type t = _owner.GetType(); t.IsSubclassOf(typeof(MonoBehaviour)); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                // A field is filled only when its type, or its element type, derives from
                // UnityEngine.Object, is still null, is public or marked SerializeField, and lacks
                // HideInInspector; ints, vectors and references already set are left alone.
                if (!typeof(UnityEngine.Object).IsAssignableFrom(type) || f.GetValue(_owner) != null
                    || !(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsDefined(typeof(HideInInspector)))
                {
                    continue;
                }
                // The child takes the field's name, so CharacterPanelLogic's CouldUpdateNumber
                // becomes a child UILabel with that name.
                object value = child(_owner, f.Name, type);
                // An array field gets a one-element array holding the single child.
                if (f.FieldType.IsArray)
                {
                    Array array = Array.CreateInstance(type, 1);
                    array.SetValue(value, 0);
                    value = array;
                }
                f.SetValue(_owner, value);
            }
        }
    }

    private static void set(object _owner, string _field, object _value)
    {
        // Only non-public instance fields are searched; a name that isn't found gives null, and
        // SetValue then throws.
        _owner.GetType().GetField(_field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_owner, _value);
    }
}
