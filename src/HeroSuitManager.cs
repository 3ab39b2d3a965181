/*
 * Holds a model's suit index, which GameRunningInfo sets for PK.
 */
using UnityEngine;

//模型的衣服
public class HeroSuitManager : MonoBehaviour
{
    public int SuitIndex;
}
