using System;
using System.IO;
using UnityEngine;
using valvanor.asset;
using valvanor.log;
using valvanor.util;
using core.ex;

/// <summary>
/// Reads the CDN's files. In a built player (ToLocal) the files the download step put under the
/// download folder's "_contents" are read first, and a file missing there is fetched from the CDN
/// and kept. In the editor an editor loader gives the project's own assets. Engine assets (prefabs,
/// textures) that no loader gives are blank placeholders.
/// </summary>
public class CdnCache
{
    public static readonly Loggerx log = LogManager.GetLogger(typeof(CdnCache));
    private EditorAssetLoader loader;
    private bool local;

    public void Init(EditorAssetLoader loader)
    {
        this.loader = loader;
    }

    public void ToLocal()
    {
        local = true;
    }

    public static string LocalRoot
    {
        get { return PathUtil.Combine(Platform.downloadPath, "_contents"); }
    }

    /// <summary>
    /// The file of the URL in the local cache (whether it is there yet or not).
    /// </summary>
    public string GetLocalPath(string url)
    {
        string relative = Cdn.GetRelativePath(url) ?? PathUtil.GetFileNameWithoutExt(url);
        return PathUtil.Combine(LocalRoot, relative);
    }

    public Uri GetCachePath(string url)
    {
        string path = Path.GetFullPath(GetLocalPath(url));
        return new Uri(path);
    }

    /// <summary>
    /// The file's bytes, or null when it can't be had; the callback runs before this returns.
    /// </summary>
    public void GetBytes(string url, Action<byte[]> callback)
    {
        callback(GetBytes(url));
    }

    public byte[] GetBytes(string url)
    {
        string localPath = local ? GetLocalPath(url) : null;
        if (localPath != null && File.Exists(localPath))
        {
            return File.ReadAllBytes(localPath);
        }
        string address = Cdn.ReplaceVariable(url);
        byte[] bytes = null;
        try
        {
            if (Cdn.IsRemote(address))
            {
                bytes = WebDownloader.Get(address);
            }
            else if (address.Length > 0 && File.Exists(address))
            {
                bytes = File.ReadAllBytes(address);
            }
            else if (loader != null)
            {
                TextAsset asset = loader.Load(url, typeof(TextAsset)) as TextAsset;
                bytes = asset == null ? null : asset.bytes;
            }
        }
        catch (Exception e)
        {
            log.Warn("Can't read {0}: {1}", address, e.Message);
            return null;
        }
        if (bytes != null && localPath != null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(localPath));
            File.WriteAllBytes(localPath, bytes);
        }
        return bytes;
    }

    /// <summary>
    /// The engine asset of the URL: from the editor loader when one is set, else the engine's
    /// resource of the URL's path under the CDN's res/ ("download/hero_skel/x"), which comes on a
    /// later frame as a device's asset bundle does, whatever the hint to load asynchronously says.
    /// </summary>
    public void GetAsset<T>(string url, Action<T> callback, bool asyncHint = true) where T : UnityEngine.Object
    {
        T asset = null;
        if (loader != null)
        {
            asset = loader.Load(url, typeof(T)) as T;
        }
        if (asset != null)
        {
            callback.Call(asset);
            return;
        }
        string relative = Cdn.GetRelativePath(url);
        string path = relative == null ? PathUtil.GetFileNameWithoutExt(url)
            : Path.ChangeExtension(relative.Split('?')[0], null).Substring(relative.StartsWith("res/") ? 4 : 0);
        ResourceRequest request = Resources.LoadAsync<T>(path);
        request.completed += op => callback.Call(request.asset as T);
    }

    /// <summary>
    /// The texture of the URL; the timeout (milliseconds) bounds a download, and none is made here.
    /// </summary>
    public void GetTexture(string url, Action<Texture2D> callback, int timeout = 0)
    {
        GetAsset<Texture2D>(url, callback);
    }
}
