using System;
using UnityEngine;
using valvanor.log;

public static class LoggingBridge 
{
    public static void LogException(Exception e) {
    }
}
