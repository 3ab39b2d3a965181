/*
 * Shows a hero's HP. The pending food effect's description is added in brackets only when asked
 * for and when a food is set.
 */
using UnityEngine;

//属性显示：生命，或加上摆盘菜的效果
public class PropertyViewManager : MonoBehaviour
{
    public UILabel HPTxt;

    public void ShowProInfo(int _heroType, bool _showFoodEff)
    {
        CookDelicious food = Singleton<NRoleFoodEffMgr>.Instance.CurFoodEffect;
        string hp = "生命 " + GameRunningData.m_pIns.GetHeroHP(_heroType);
        ExMethod.SetText(HPTxt, _showFoodEff && food != null ? hp + " (" + CKCommon.GetEffectDes(food) + ")" : hp);
    }
}
