/*
 * Publishes itself on Awake and instantiates a copy of the Resources prefab at Effect/ plus the
 * enum name, for example Effect/EFFECT_POWERUP.
 */
using UnityEngine;

public class EffectFactory : MonoBehaviour
{
    public static EffectFactory m_pInstance = null;

    void Awake()
    {
        m_pInstance = this;
    }

    public GameObject CreateEffect(EFFECT_TYPE _effectType, bool _isUI)
    {
        return Instantiate(Resources.Load<GameObject>("Effect/" + _effectType));
    }
}
