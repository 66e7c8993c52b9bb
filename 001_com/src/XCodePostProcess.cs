/*
 * Log writes a message to the Unity console prefixed with "PostProcess: ".
 */
using UnityEditor;
using UnityEngine;
using System.Diagnostics;
using asset.ex;

public static class XCodePostProcess 
{
    public static void Log(string message)
    {
        UnityEngine.Debug.Log("PostProcess: "+message);
    }
}
