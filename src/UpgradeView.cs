/*
 * Fills the upgrade screen's level, HP and skill labels for a hero, and tells whether that hero is
 * at the maximum level.
 */
using UnityEngine;

//升级界面：等级、生命、技能
public class UpgradeView : MonoBehaviour
{
    public UILabel LevelTxt;
    public UILabel HPTxt;
    public UILabel SkillDescTxt;

    public void ShowProInfo(int _heroType)
    {
        ExMethod.SetText(LevelTxt, "Lv" + GameRunningData.m_pIns.GetHeroLevel(_heroType));
        ExMethod.SetText(HPTxt, GameRunningData.m_pIns.GetHeroHP(_heroType));
    }

    public void ShowSkillDescTxt(int _heroType)
    {
        // Hero type 2 looks up CK_ChefType value 2, so the two numberings must match.
        ExMethod.SetText(SkillDescTxt, Singleton<CookConfigDataManager>.Instance.CookChefDataMap[(CK_ChefType)_heroType].Des + " Lv" + GameRunningData.m_pIns.GetHeroLevel(_heroType));
    }

    public bool AchieveMaxLevel(int _heroType)
    {
        return GameRunningData.m_pIns.GetHeroLevel(_heroType) >= GameRunningData.HeroMaxLevel;
    }
}
