using UnityEngine;

/// <summary>
/// Tests on the device platform.
/// </summary>
public static class RuntimePlatformEx
{
    public static bool IsIOS(RuntimePlatform p)
    {
        return p == RuntimePlatform.IPhonePlayer;
    }

    public static bool IsAndroid(RuntimePlatform p)
    {
        return p == RuntimePlatform.Android;
    }
}
