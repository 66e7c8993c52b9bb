namespace core.ex
{
    /// <summary>
    /// Holds the platform's methods, set at start by the Initializer.
    /// </summary>
    public static class PlatformMethods
    {
        public static IPlatformMethods inst;
    }
}
