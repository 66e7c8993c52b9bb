/*
 * GetPlatform returns Platform.platform; SetPlatform has an empty body and changes nothing.
 */
using UnityEngine;
using UnityEditor;
using core.ex;

public static class PlatformEditorMethods 
{
    public static void SetPlatform() { 
    }
    public static RuntimePlatform GetPlatform() { 
        return Platform.platform;
    }
}
