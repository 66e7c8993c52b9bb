using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

/// <summary>
/// Fetches files over HTTP.
/// </summary>
public static class WebDownloader
{
    private static readonly HttpClient client = new HttpClient();
    private static bool secure;

    /// <summary>
    /// Lets requests go over HTTPS with the current TLS versions as well as plain HTTP.
    /// </summary>
    public static void UseSecureHttp()
    {
        if (!secure)
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            secure = true;
        }
    }

    /// <summary>
    /// The body of the URL, or null when the server has no such file (404); other failures throw.
    /// </summary>
    public static byte[] Get(string url)
    {
        return GetAsync(url).GetAwaiter().GetResult();
    }

    public static async Task<byte[]> GetAsync(string url)
    {
        using (HttpResponseMessage res = await client.GetAsync(url).ConfigureAwait(false))
        {
            if (res.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
            res.EnsureSuccessStatusCode();
            return await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
        }
    }
}
