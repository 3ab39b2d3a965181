// Stand-in for the NGUI library (UILabel, UISprite, UIScrollView, UIPlayTween, TweenPosition,
// EventDelegate): only the members that the game's scripts call. There is no screen here: a label or a
// sprite prints its new text or sprite name when it changes.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    private string value = "";

    public string text
    {
        get { return value; }
        set
        {
            if (this.value != value)
            {
                this.value = value;
                Console.WriteLine(transform.Path + " = " + value);
            }
        }
    }
}

public class UISprite : MonoBehaviour
{
    private string sprite = "";
    public float fillAmount = 1f;

    public string spriteName
    {
        get { return sprite; }
        set
        {
            if (sprite != value)
            {
                sprite = value;
                Console.WriteLine(transform.Path + " sprite = " + value);
            }
        }
    }
}

public class UIScrollView : MonoBehaviour
{
    // back to the start of its content
    public void ResetPosition()
    {
        transform.localPosition = Vector3.zero;
    }
}

public class UIPlayTween : MonoBehaviour
{
}

public class TweenPosition : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    private float played = -1f;

    void OnEnable()
    {
        played = 0f;
    }

    void Update()
    {
        if (played < 0f)
        {
            return;
        }
        played += Time.deltaTime;
        if (played >= duration)
        {
            played = -1f;
            EventDelegate.Execute(onFinished);
        }
    }
}

public class EventDelegate
{
    public delegate void Callback();
    private readonly Callback callback;

    public EventDelegate(Callback _callback)
    {
        callback = _callback;
    }

    public static void Add(List<EventDelegate> _list, Callback _callback)
    {
        _list.Add(new EventDelegate(_callback));
    }

    public static void Execute(List<EventDelegate> _list)
    {
        foreach (EventDelegate d in _list.ToArray())
        {
            d.callback();
        }
    }
}
