/*
 * Exposes a platform class handle and the context object that calls to the device go through.
 */
using UnityEngine;

public interface IAndroid {
    AndroidJavaClass Agent { get; }
    AndroidJavaObject Content { get; }
}
