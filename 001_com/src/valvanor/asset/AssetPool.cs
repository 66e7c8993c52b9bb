using System;
using System.Collections.Generic;

namespace valvanor.asset
{
    /// <summary>
    /// Assets of one kind fetched from the CDN by name, the URL made from a format ("{0}" is the
    /// name) and kept until Dispose.
    /// </summary>
    public class AssetPool<T> : IDisposable where T : UnityEngine.Object
    {
        private readonly string urlFormat;
        private readonly Dictionary<string, T> cache = new Dictionary<string, T>();

        public AssetPool(string urlFormat)
        {
            this.urlFormat = urlFormat;
        }

        /// <summary>
        /// Fetches the assets not held yet; the callback runs when all are in.
        /// </summary>
        public void Preload(IEnumerable<string> names, Action callback)
        {
            List<string> missing = new List<string>();
            foreach (string n in names)
            {
                if (n != null && !cache.ContainsKey(n) && !missing.Contains(n))
                {
                    missing.Add(n);
                }
            }
            int left = missing.Count;
            if (left == 0)
            {
                callback.Call();
                return;
            }
            foreach (string n in missing)
            {
                string name = n;
                Cdn.Cache.GetAsset<T>(Cdn.ReplaceVariable(urlFormat, name), a =>
                {
                    if (a != null)
                    {
                        cache[name] = a;
                    }
                    if (--left == 0)
                    {
                        callback.Call();
                    }
                });
            }
        }

        /// <summary>
        /// The asset of the name, or null when it was not loaded.
        /// </summary>
        public T GetCache(string name)
        {
            return cache.Get(name);
        }

        public void Dispose()
        {
            cache.Clear();
        }
    }
}
