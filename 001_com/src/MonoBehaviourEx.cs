using System;
using UnityEngine;
using valvanor.util;

/// <summary>
/// Invoke by a method of the behaviour rather than its name, so a rename keeps the call valid.
/// </summary>
public static class MonoBehaviourEx
{
    /// <summary>
    /// Calls the behaviour's method (given as a delegate of it) after the seconds; CancelInvoke by
    /// its name stops it.
    /// </summary>
    public static void Invoke(this MonoBehaviour behaviour, Action method, float time)
    {
        behaviour.Invoke(MethodInfoEx.GetName(method), time);
    }
}
