/*
 * Runs calls after a delay. Invoke queues an action with its delay, and each Tick subtracts the
 * frame time from every delay and runs those that reach zero. For example, 0.25 s with ticks of
 * 0.1 s runs on the third tick.
 */
using System;
using System.Collections.Generic;

//延时调用，由TimerUpdater每帧推动
public class InvokeManager
{
    private List<KeyValuePair<float, Action>> invokeLst = new List<KeyValuePair<float, Action>>();

    private InvokeManager()
    {
    }

    public void Invoke(float _seconds, Action _action)
    {
        invokeLst.Add(new KeyValuePair<float, Action>(_seconds, _action));
    }

    public void Tick(float _deltaTime)
    {
        // The list is swapped out first, so calls queued by actions that run now go to the fresh
        // list and wait for the next Tick.
        List<KeyValuePair<float, Action>> curLst = invokeLst;
        invokeLst = new List<KeyValuePair<float, Action>>();
        foreach (KeyValuePair<float, Action> item in curLst)
        {
            if (item.Key - _deltaTime > 0)
            {
                invokeLst.Add(new KeyValuePair<float, Action>(item.Key - _deltaTime, item.Value));
            }
            else
            {
                item.Value();
            }
        }
    }
}
