/*
 * Passes error messages unchanged to Unity's Debug.LogError.
 */
using UnityEngine;

public static class MyDebug
{
    public static void LogError(object _message)
    {
        Debug.LogError(_message);
    }
}
