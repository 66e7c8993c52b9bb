using System.Collections.Generic;
using UnityEngine;

namespace valvanor.util
{
    /// <summary>
    /// Copies of a few prefabs kept for reuse by prefab name: Get hands out an idle copy (making
    /// one when none is idle) under a parent, Release hides it for the next Get.
    /// </summary>
    public class GameObjectPool : MonoBehaviour
    {
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        private readonly Dictionary<string, Stack<GameObject>> idle = new Dictionary<string, Stack<GameObject>>();
        private readonly Dictionary<GameObject, string> names = new Dictionary<GameObject, string>();

        public void SetObjectPrefabs(params GameObject[] list)
        {
            foreach (GameObject p in list)
            {
                if (p != null)
                {
                    prefabs[p.name] = p;
                }
            }
        }

        public GameObject Get(string name, Transform parent)
        {
            GameObject o = null;
            Stack<GameObject> stack;
            if (idle.TryGetValue(name, out stack))
            {
                while (o == null && stack.Count > 0)
                {
                    o = stack.Pop();
                }
            }
            if (o == null)
            {
                GameObject prefab;
                if (!prefabs.TryGetValue(name, out prefab))
                {
                    return null;
                }
                o = Instantiate(prefab);
                names[o] = name;
            }
            o.transform.parent = parent;
            o.SetActive(true);
            return o;
        }

        /// <summary>
        /// Hides the copy for reuse; an object the pool did not make is destroyed.
        /// </summary>
        public void Release(GameObject o)
        {
            string name;
            if (o == null)
            {
                return;
            }
            if (!names.TryGetValue(o, out name))
            {
                Destroy(o);
                return;
            }
            o.SetActive(false);
            o.transform.parent = transform;
            Stack<GameObject> stack;
            if (!idle.TryGetValue(name, out stack))
            {
                stack = new Stack<GameObject>();
                idle[name] = stack;
            }
            if (!stack.Contains(o))
            {
                stack.Push(o);
            }
        }

        /// <summary>
        /// Destroys every copy and forgets the prefabs.
        /// </summary>
        public void Clear()
        {
            foreach (GameObject o in names.Keys)
            {
                if (o != null)
                {
                    Destroy(o);
                }
            }
            names.Clear();
            idle.Clear();
            prefabs.Clear();
        }
    }
}
