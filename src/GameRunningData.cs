/*
 * Holds the player's wallet and hero levels, and publishes itself on Awake. Awake builds the gold
 * and gem balances from the serialized start amounts, so CurrencyInfoMap is null until Awake runs.
 * A hero missing from the level map counts as level 1. An upgrade checks the level cap and the
 * gold price, then spends the gold and raises the level by one.
 */
using System.Collections.Generic;
using GameLogicNew.RoleLogicNew;
using UnityEngine;

public class GameRunningData : MonoBehaviour
{
    public static GameRunningData m_pIns = null;
    public const int HeroMaxLevel = 5;
    [SerializeField]
    private int startGold = 3000;
    [SerializeField]
    private int startGem = 10;

    public Dictionary<CURRENCY_TYPE, CurrencyTypeValuePair> CurrencyInfoMap;
    public CollectionManager CollectionManager = new CollectionManager();
    public int CurHeroType = 1;
    public Dictionary<int, int> HeroLevelMap = new Dictionary<int, int>();  //角色等级，从1级起

    void Awake()
    {
        m_pIns = this;
        CurrencyInfoMap = new Dictionary<CURRENCY_TYPE, CurrencyTypeValuePair>()
        {
            { CURRENCY_TYPE.GOLD, new CurrencyTypeValuePair(CURRENCY_TYPE.GOLD, startGold) },
            { CURRENCY_TYPE.GEM, new CurrencyTypeValuePair(CURRENCY_TYPE.GEM, startGem) },
        };
    }

    public int GetHeroLevel(int _heroType)
    {
        int level;
        return HeroLevelMap.TryGetValue(_heroType, out level) ? level : 1;
    }

    //每级加一点生命
    public int GetHeroHP(int _heroType)
    {
        // Level 1 gives 3 and level 5 gives 7.
        return 2 + GetHeroLevel(_heroType);
    }

    private CurrencyTypeValuePair[] getHeroUpgradePrice(int _heroType)
    {
        // The price grows with the current level: 100 gold at level 1 and 400 at level 4.
        return new CurrencyTypeValuePair[] { new CurrencyTypeValuePair(CURRENCY_TYPE.GOLD, 100 * GetHeroLevel(_heroType)) };
    }

    public bool UpgradeHeroSkill(int _heroType, RolePropertyType _propertyType)
    {
        // At level 5, or with too little gold, nothing is spent and false is returned.
        if (GetHeroLevel(_heroType) >= HeroMaxLevel || !ExMethod.IsCurrencyEnough(CurrencyInfoMap, getHeroUpgradePrice(_heroType)))
        {
            return false;
        }
        ExMethod.UseCurrency(CurrencyInfoMap, getHeroUpgradePrice(_heroType));
        // The price is rebuilt from the level before this line, so UseCurrency takes the same
        // amount that was checked.
        HeroLevelMap[_heroType] = GetHeroLevel(_heroType) + 1;
        return true;
    }

    public void RegistUpgrade(UpgradePanelLogic _upgradePanel)
    {
        _upgradePanel.BindCurStatisticsInfoShow(CurrencyInfoMap);
    }
}
