using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays a fresh game: statics cleared as in a new process, the example's scene built and woken.
public static class Play
{
    // _answers null: no device; else a device is attached whose activity answers so
    public static AndroidJavaObject Start(bool _isUnityVersion = true, params string[] _answers)
    {
        MonoBehaviour.Unload();
        foreach (Type t in typeof(UILogic).Assembly.GetTypes())
        {
            // Only classes passing this filter get their Singleton<T> reset.
            if (t.IsClass && !t.IsAbstract && !t.IsNested && t.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                typeof(Singleton<>).MakeGenericType(t).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                if (f.Name.StartsWith("m_pIns"))
                {
                    f.SetValue(null, null);
                }
            }
        }
        AndroidJavaObject activity = AndroidJavaObject.Attach(_answers);
        Scene.Build(_isUnityVersion);
        return activity;
    }

    public static T Find<T>(string _name) where T : class
    {
        foreach (MonoBehaviour mb in MonoBehaviour.Scene)
        {
            // Matches the full path or a trailing part of it, so "IBDashInShop/ItemName" is found
            // under any parent; the first match in scene order wins, and none throws
            // ArgumentException.
            if (mb is T && mb != null && (mb.transform.Path == _name || mb.transform.Path.EndsWith("/" + _name)))
            {
                return mb as T;
            }
        }
        throw new ArgumentException("no " + typeof(T).Name + " " + _name);
    }

    // a serialized reference that the scene filled
    public static T Field<T>(object _owner, string _name)
    {
        // Reads only a non-public instance field; a public or missing name fails here.
        return (T)_owner.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_owner);
    }

    public static string LastSound
    {
        get { return SoundController.m_pIns.GetComponent<AudioSource>().clip.name; }
    }

    public static int Gold
    {
        get { return GameRunningData.m_pIns.CurrencyInfoMap[CURRENCY_TYPE.GOLD].CurrencyValue; }
    }

    public static string Text(string _label)
    {
        return Find<UILabel>(_label).text;
    }
}
