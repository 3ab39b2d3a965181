/*
 * Wraps the Unity player's Java class and its current activity, which other classes call Java
 * methods on. The pair is either looked up at runtime or passed in.
 */
using UnityEngine;

public class AndroidBase : IAndroid {
    private AndroidJavaClass agent;
    private AndroidJavaObject content;
    /// <summary>
    /// A failed lookup is swallowed and leaves the fields null, so callers see a null Content.
    /// </summary>
    public AndroidBase() {   // null 问题
        try {
            agent = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            content = agent.GetStatic<AndroidJavaObject>("currentActivity");
        }
        catch (System.Exception) {
        }
    }

    public AndroidBase(AndroidJavaClass _agent, AndroidJavaObject _content) {
        this.agent = _agent;
        this.content = _content;
    }
    
    public AndroidJavaClass Agent {
        get {
            return this.agent;
        }
    }
    public AndroidJavaObject Content {
        get {
            return this.content;
        }
    }
}
