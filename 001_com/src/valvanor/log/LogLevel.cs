namespace valvanor.log
{
    /// <summary>
    /// Levels from the most detailed to the most severe; a logger prints a level at or above its own.
    /// </summary>
    public enum LogLevel
    {
        VERBOSE,
        DEBUG,
        INFO,
        WARN,
        ERROR,
        OFF
    }
}
