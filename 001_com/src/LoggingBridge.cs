/*
 * LogException takes an exception, but its body is empty, so calls have no effect.
 */
using System;
using UnityEngine;

public static class LoggingBridge 
{
    public static void LogException(Exception e) {
    }
}
