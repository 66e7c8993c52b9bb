/// <summary>
/// The store this client is built for and the keys of the services it reports to; an empty key
/// leaves its service off.
/// </summary>
public static class PlatformConfig
{
    public const string MARKET = "google";
    public const string CRITTERCISM = "";
    public const string UNITY_CLOUD = "";
    public const string HELPSHIFT_APIKEY = "";
    public const string HELPSHIFT_DOMAIN = "";
    public const string HELPSHIFT_APPID = "";
}
