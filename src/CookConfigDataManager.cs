/*
 * Maps each of the six chef kinds, numbered from 1, to a fixed skill description that is set up
 * when the manager is constructed. The constructor is private.
 */
using System.Collections.Generic;

public class CookConfigDataManager
{
    public Dictionary<CK_ChefType, CookChefData> CookChefDataMap = new Dictionary<CK_ChefType, CookChefData>()
    {
        { CK_ChefType.Chef_Noodle, new CookChefData("面条多加一点生命") },
        { CK_ChefType.Chef_Dumpling, new CookChefData("饺子吸引金币") },
        { CK_ChefType.Chef_Hotpot, new CookChefData("火锅让冲刺更久") },
        { CK_ChefType.Chef_Roast, new CookChefData("烤肉让飞行更久") },
        { CK_ChefType.Chef_Dessert, new CookChefData("甜点多得糖果") },
        { CK_ChefType.Chef_Tea, new CookChefData("茶让道具CD更短") },
    };

    private CookConfigDataManager()
    {
    }
}
