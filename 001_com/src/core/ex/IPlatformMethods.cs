namespace core.ex
{
    /// <summary>
    /// Calls that differ by device platform.
    /// </summary>
    public interface IPlatformMethods
    {
        void SetNoBackupFlag(string path);
        void SetNoBackupFlag(string path, int version);
    }
}
