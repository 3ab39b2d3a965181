/*
 * Holds the first road shape for other scripts to read.
 */
using GameEnum;
using UnityEngine;

public class SceneBuilder : MonoBehaviour
{
    public static SceneBuilder m_pIns = null;
    public RoadShapeType FirstRoadType;

    void Awake()
    {
        m_pIns = this;
    }
}
