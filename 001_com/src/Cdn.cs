using System;
using core.ex;

/// <summary>
/// The CDN the client's resources come from. URLs name it as "${CDN}"; the address is set by
/// SetCdnServer (the platform's setting after sign-in). An empty address falls back to the "CDN"
/// platform setting (or environment variable). An address is an http(s) URL or a local folder.
/// </summary>
public static class Cdn
{
    public const string VARIABLE = "${CDN}";
    private static string server = string.Empty;
    private static CdnCache cache;

    public static string Path
    {
        get { return server; }
    }

    public static CdnCache Cache
    {
        get
        {
            if (cache == null)
            {
                cache = new CdnCache();
            }
            return cache;
        }
    }

    public static void SetCdnServer(string address)
    {
        if (string.IsNullOrEmpty(address))
        {
            address = Platform.Config.GetString("CDN") ?? string.Empty;
        }
        server = address.TrimEnd('/');
    }

    /// <summary>
    /// The URL with its {0}, {1}... filled by the arguments and "${CDN}" by the CDN's address.
    /// </summary>
    public static string ReplaceVariable(string url, params object[] args)
    {
        if (url == null)
        {
            return null;
        }
        // "${CDN}" goes first: string.Format would take its braces for an argument.
        url = url.Replace(VARIABLE, server);
        if (args != null && args.Length > 0)
        {
            url = string.Format(url, args);
        }
        return url;
    }

    /// <summary>
    /// The path of the URL under the CDN ("res/table/tip.csv"), or null for a URL elsewhere.
    /// </summary>
    public static string GetRelativePath(string url)
    {
        if (url.StartsWith(VARIABLE, StringComparison.Ordinal))
        {
            return url.Substring(VARIABLE.Length).TrimStart('/');
        }
        if (server.Length > 0 && url.StartsWith(server + "/", StringComparison.Ordinal))
        {
            return url.Substring(server.Length + 1);
        }
        return null;
    }

    public static bool IsRemote(string address)
    {
        return address.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || address.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
    }
}
