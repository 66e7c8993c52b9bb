/// <summary>
/// What the build step writes into the client: its version, source revision, build time (ticks),
/// build id (empty for a plain build) and the platform zone it talks to.
/// </summary>
public static class BuildConfig
{
    public const string VERSION = "1.4.0";
    public const string REVISION = "0000000";
    public const long BUILD_TIME = 0;
    public const string BUILD_ID = "";
    public const string ZONE = "DEV";
}
