using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using valvanor.threading;

namespace asset.ex
{
    /// <summary>
    /// Images from the web (profile pictures, banners), fetched once and kept in the cache folder.
    /// The texture handed back stands for the image: this build draws nothing, so it is blank.
    /// </summary>
    public class WebCache
    {
        private static WebCache cache;
        private readonly RemotePathConverter converter = new RemotePathConverter();
        private readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

        public static WebCache Cache
        {
            get
            {
                if (cache == null)
                {
                    cache = new WebCache();
                }
                return cache;
            }
        }

        /// <summary>
        /// Calls back on the main thread with the texture, or null when the image can't be had
        /// within the time.
        /// </summary>
        public void GetTexture(string url, Action<Texture> callback, int timeoutMillis = 10000)
        {
            Texture2D tex;
            if (string.IsNullOrEmpty(url))
            {
                callback.Call(null);
                return;
            }
            if (textures.TryGetValue(url, out tex))
            {
                callback.Call(tex);
                return;
            }
            string path = converter.Convert(url);
            Task.Run(() =>
            {
                bool ok = File.Exists(path);
                if (!ok)
                {
                    try
                    {
                        Task<byte[]> get = WebDownloader.GetAsync(url);
                        if (get.Wait(timeoutMillis) && get.Result != null)
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            File.WriteAllBytes(path, get.Result);
                            ok = true;
                        }
                    }
                    catch (Exception)
                    {
                        ok = false;
                    }
                }
                Threading.InvokeLater(() =>
                {
                    Texture2D t = null;
                    if (ok)
                    {
                        t = new Texture2D(2, 2) { name = Path.GetFileName(path) };
                        textures[url] = t;
                    }
                    callback.Call(t);
                });
            });
        }
    }
}
