/*
 * Hands out effect copies by id, first from that id's idle stack, then by copying a prefab already
 * loaded, and otherwise after fetching the prefab from the CDN URL built from Init's pattern. Init
 * must run before the first fetch. Put, reached through Effect.Release, deactivates a copy, moves
 * it under the pool and files it under its effectId for reuse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace effect.ex
{
    /// <summary>
    /// Effects by id: each id's prefab is loaded once from the URL pattern given to Init (the id
    /// fills its {0}); Get hands out an idle copy, making one when none is idle, and a copy's
    /// Release brings it back.
    /// </summary>
    public class EffectPool : MonoBehaviour
    {
        private string urlFormat;
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        private readonly Dictionary<string, Stack<Effect>> idle = new Dictionary<string, Stack<Effect>>();

        public void Init(string urlFormat)
        {
            this.urlFormat = urlFormat;
        }

        public void Get<T>(string id, Action<T> callback) where T : Effect
        {
            Stack<Effect> stack;
            if (idle.TryGetValue(id, out stack))
            {
                // Destroyed copies compare equal to null in Unity, so they are popped and dropped
                // until a live one turns up.
                while (stack.Count > 0)
                {
                    Effect e = stack.Pop();
                    if (e != null)
                    {
                        e.gameObject.SetActive(true);
                        // The copy is cast with as, so the callback gets null when the id's idle
                        // copy is not a T.
                        callback(e as T);
                        return;
                    }
                }
            }
            GameObject prefab;
            if (prefabs.TryGetValue(id, out prefab))
            {
                callback(Make<T>(id, prefab));
                return;
            }
            Cdn.Cache.GetAsset<GameObject>(Cdn.ReplaceVariable(urlFormat, id), o =>
            {
                // The result is stored even when the fetch gives null, so later Gets for that id
                // skip the CDN and Make builds a bare GameObject named by the id.
                prefabs[id] = o;
                callback(Make<T>(id, o));
            });
        }

        private T Make<T>(string id, GameObject prefab) where T : Effect
        {
            GameObject copy = prefab != null ? Instantiate(prefab) : new GameObject(id);
            T e = copy.GetComponent<T>();
            if (e == null)
            {
                e = copy.AddComponent<T>();
            }
            copy.name = id;
            e.effectId = id;
            e.pool = this;
            return e;
        }

        internal void Put(Effect e)
        {
            e.gameObject.SetActive(false);
            // Passing false keeps the copy's local position, rotation and scale values instead of
            // its world pose.
            e.transform.SetParent(transform, false);
            Stack<Effect> stack;
            if (!idle.TryGetValue(e.effectId, out stack))
            {
                stack = new Stack<Effect>();
                idle[e.effectId] = stack;
            }
            // A copy released twice is stacked once, so one object is never handed to two callers.
            if (!stack.Contains(e))
            {
                stack.Push(e);
            }
        }
    }
}
