/*
 * At start, switches downloads to secure HTTP, logs the converted form of url, and loads its
 * texture into mat.
 */
using UnityEngine;

public class TestWebCache : UnityEngine.MonoBehaviour 
{
    public string url;
    public Material mat;

    void Start()
    {
        WebDownloader.UseSecureHttp();
        Debug.Log(new RemotePathConverter().Convert(url));
        asset.ex.WebCache.Cache.GetTexture(url, t=>mat.mainTexture = t, 20000);
    }
}
