using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.evlalix.effect
{
    /// <summary>
    /// Particle prefabs by CDN URL: Preload fetches them, GetParticle makes a copy of one (null for
    /// a URL not loaded), Dispose drops them all.
    /// </summary>
    public class ParticleManager : Singleton<ParticleManager>
    {
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// Fetches the prefabs not loaded yet; the callback runs when all are in.
        /// </summary>
        public void Preload(IEnumerable<string> urls, Action callback)
        {
            List<string> missing = new List<string>();
            foreach (string url in urls)
            {
                if (!prefabs.ContainsKey(url) && !missing.Contains(url))
                {
                    missing.Add(url);
                }
            }
            int left = missing.Count;
            if (left == 0)
            {
                callback.Call();
                return;
            }
            foreach (string url in missing)
            {
                string u = url;
                Cdn.Cache.GetAsset<GameObject>(u, o =>
                {
                    if (o != null)
                    {
                        prefabs[u] = o;
                    }
                    else
                    {
                        ParticleElement.log.Warn("No particle {0}", u);
                    }
                    if (--left == 0)
                    {
                        callback.Call();
                    }
                });
            }
        }

        public ParticleElement GetParticle(string url)
        {
            GameObject prefab;
            if (url == null || !prefabs.TryGetValue(url, out prefab) || prefab == null)
            {
                return null;
            }
            GameObject o = UnityEngine.Object.Instantiate(prefab);
            return o.GetComponentEx<ParticleElement>();
        }

        public override void Dispose()
        {
            prefabs.Clear();
        }
    }
}
