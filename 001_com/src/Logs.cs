/*
 * Shared named loggers, "Env" and "Resource", created once when the class initializes.
 */
using UnityEngine;
using valvanor.log;

public static class Logs 
{
    public static readonly Loggerx ENV = LogManager.GetLogger("Env");
    public static readonly Loggerx RESOURCE = LogManager.GetLogger("Resource");
}
