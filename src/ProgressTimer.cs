/*
 * Counts time toward a set length, reports progress from 0 to 1, and calls onDone when the time is
 * reached. Started timers sit in one static list that TickAll advances. A finished timer leaves
 * the list, and Reset also takes it out, so StartCount is needed to run the timer again.
 */
using System;
using System.Collections.Generic;
using GameEnum;

//计时器：进度0~1，到时回调
public class ProgressTimer
{
    private static List<ProgressTimer> runningLst = new List<ProgressTimer>();
    private DRIVE_TYPE driveType;
    private float totalTime;
    private float curTime;
    private bool isPause;
    private Action onDone;
    public Action<float> OnProgressChange;

    public ProgressTimer(DRIVE_TYPE _driveType, float _seconds, Action _onDone)
    {
        Reset(_driveType, _seconds, _onDone);
    }

    public void Reset(DRIVE_TYPE _driveType, float _seconds, Action _onDone)
    {
        driveType = _driveType;
        totalTime = _seconds;
        onDone = _onDone;
        curTime = 0;
        runningLst.Remove(this);
    }

    public void StartCount()
    {
        isPause = false;
        if (!runningLst.Contains(this))
        {
            runningLst.Add(this);
        }
    }

    public void PauseCount(bool _pause)
    {
        isPause = _pause;
    }

    public static void TickAll(float _deltaTime)
    {
        // Iterates over a copy, so callbacks may start or reset timers during the tick.
        foreach (ProgressTimer timer in runningLst.ToArray())
        {
            timer.tick(_deltaTime);
        }
    }

    private void tick(float _deltaTime)
    {
        if (isPause)
        {
            return;
        }
        curTime = Math.Min(curTime + _deltaTime, totalTime);
        if (OnProgressChange != null)
        {
            // A zero-length timer reports 1 at once. A 2 s timer ticked by 0.5 reports 0.25, 0.5,
            // 0.75 and then 1.
            OnProgressChange(totalTime > 0 ? curTime / totalTime : 1f);
        }
        if (curTime >= totalTime)
        {
            runningLst.Remove(this);
            onDone();
        }
    }
}
