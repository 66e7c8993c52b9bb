using System;
using System.Security.Cryptography;
using System.Text;
using valvanor.util;

/// <summary>
/// Maps the URL of a web file to the file it is kept in under the cache folder ("cache/web" in
/// the data folder): the folder named after the URL's host, the file after a hash of the whole
/// URL (keeping its extension).
/// </summary>
public class RemotePathConverter
{
    public string Convert(string url)
    {
        Uri uri;
        string host = Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : "local";
        string ext = System.IO.Path.GetExtension(uri != null ? uri.AbsolutePath : url);
        byte[] hash;
        using (SHA1 sha = SHA1.Create())
        {
            hash = sha.ComputeHash(Encoding.UTF8.GetBytes(url));
        }
        StringBuilder name = new StringBuilder();
        foreach (byte b in hash)
        {
            name.Append(b.ToString("x2"));
        }
        return PathUtil.Combine(UnityEngine.Application.persistentDataPath, "cache", "web", host, name + ext);
    }
}
