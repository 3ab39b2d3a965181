/*
 * InvokeManager ticks before ProgressTimer each frame, and both get the same elapsed seconds.
 */
using UnityEngine;

//每帧推动InvokeManager和ProgressTimer
public class TimerUpdater : MonoBehaviour
{
    void Update()
    {
        Singleton<InvokeManager>.Instance.Tick(Time.deltaTime);
        ProgressTimer.TickAll(Time.deltaTime);
    }
}
