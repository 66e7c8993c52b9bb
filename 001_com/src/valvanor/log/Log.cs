namespace valvanor.log
{
    /// <summary>
    /// Loggers by name, as LogManager gives them.
    /// </summary>
    public static class Log
    {
        public static Loggerx GetLogger(string name)
        {
            return LogManager.GetLogger(name);
        }
    }
}
