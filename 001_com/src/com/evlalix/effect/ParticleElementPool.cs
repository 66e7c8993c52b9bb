using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.evlalix.effect
{
    /// <summary>
    /// Copies of one particle prefab kept for reuse: GetCache hands out an idle copy (making one
    /// when none is idle), and a copy's Release brings it back.
    /// </summary>
    public class ParticleElementPool : MonoBehaviour
    {
        public ParticleElement prefab;
        private readonly Stack<ParticleElement> idle = new Stack<ParticleElement>();

        public ParticleElement GetCache()
        {
            while (idle.Count > 0)
            {
                ParticleElement e = idle.Pop();
                if (e != null)
                {
                    e.gameObject.SetActive(true);
                    return e;
                }
            }
            ParticleElement made = prefab != null ? Instantiate(prefab) : new GameObject("particle").AddComponent<ParticleElement>();
            made.transform.parent = transform;
            made.pool = this;
            return made;
        }

        public void Get(Action<ParticleElement> callback)
        {
            callback(GetCache());
        }

        public void Put(ParticleElement e)
        {
            e.gameObject.SetActive(false);
            if (!idle.Contains(e))
            {
                idle.Push(e);
            }
        }
    }
}
