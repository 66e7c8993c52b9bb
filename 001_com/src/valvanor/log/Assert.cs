namespace valvanor.log
{
    /// <summary>
    /// Reports a state the code holds impossible: logged as an error, the game goes on.
    /// </summary>
    public static class Assert
    {
        public static readonly Loggerx log = LogManager.GetLogger("Assert");

        public static void Fail(UnityEngine.Object context, object message, params object[] args)
        {
            log.Error(context, message == null ? "Assertion failed" : message.ToString(), args);
        }
    }
}
