/*
 * Holds the version flag and makes one RoleSoundInfo per hero type on first request, with a name
 * built from the type, such as Role2_LvUpgrade for 2; later calls return that same object. For PK,
 * the rival wears the rival's hero type and the player the current hero.
 */
using System.Collections.Generic;

public class GameRunningInfo {
    private bool isUnityVersion;
    private Dictionary<int, RoleSoundInfo> roleSoundMap = new Dictionary<int, RoleSoundInfo>();

    private GameRunningInfo() {
    }

    public bool IsUnityVersion {
        get {
            return this.isUnityVersion;
        }
        set {
            this.isUnityVersion = value;
        }
    }

    public RoleSoundInfo RoleSoundData(int _heroType) {
        if (!this.roleSoundMap.ContainsKey(_heroType)) {
            this.roleSoundMap[_heroType] = new RoleSoundInfo("Role" + _heroType + "_LvUpgrade");
        }
        return this.roleSoundMap[_heroType];
    }

    //PK时对手和自己穿各自角色的衣服
    public void InitPKClothIndex(HeroSuitManager _rivalSuit, HeroSuitManager _heroSuit) {
        _rivalSuit.SuitIndex = PKEntrancePanelLogic.m_pIns.RivalHeroType;
        _heroSuit.SuitIndex = GameRunningData.m_pIns.CurHeroType;
    }
}
