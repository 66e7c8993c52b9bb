/*
 * Static wrappers that send messages to the Unity console.
 */
namespace QUARIZA
{
    using UnityEngine;
    public class Logger
    {
        public Logger()
        {
        }
        public static void Log(string message)
        {
            Debug.Log(message);
        }
        public static void Error(string message)
        {
            Debug.LogError(message);
        }
        /// <summary>
        /// An OK result logs at info level as "api; status". Any other status logs as an error with
        /// the message appended, e.g. "auth; Failed; Wrong receipt!".
        /// </summary>
        public static void Log(string api, Result result)
        {
            if (result.status == Status.OK)
                Logger.Log(string.Format("{0}; {1}", api, result.status));
            else
                Logger.Error(string.Format("{0}; {1}; {2}", api, result.status, result.message));
        }
    }
}
