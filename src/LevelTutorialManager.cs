/*
 * Publishes itself on Awake and hands out one LevelTutorial per stage, creating it on first
 * request, so later calls share its dialog progress.
 */
using System.Collections.Generic;
using GameEnum;
using UnityEngine;

public class LevelTutorialManager : MonoBehaviour
{
    public static LevelTutorialManager m_pIns = null;
    private Dictionary<TUTORIAL_STAGE, LevelTutorial> tutorialMap = new Dictionary<TUTORIAL_STAGE, LevelTutorial>();

    void Awake()
    {
        m_pIns = this;
    }

    public LevelTutorial GetCurLevelTutorial(TUTORIAL_STAGE _stage)
    {
        if (!tutorialMap.ContainsKey(_stage))
        {
            tutorialMap[_stage] = new LevelTutorial();
        }
        return tutorialMap[_stage];
    }
}
