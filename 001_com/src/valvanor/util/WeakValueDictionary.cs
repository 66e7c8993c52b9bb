using System;
using System.Collections.Generic;

namespace valvanor.util
{
    /// <summary>
    /// A dictionary that holds its values weakly: a value nothing else refers to may be collected,
    /// and its key then reads as absent.
    /// </summary>
    public class WeakValueDictionary<K, V> where V : class
    {
        private readonly Dictionary<K, WeakReference> map = new Dictionary<K, WeakReference>();

        public void Add(K key, V value)
        {
            this[key] = value;
        }

        public V this[K key]
        {
            get { return Get(key); }
            set { map[key] = new WeakReference(value); }
        }

        /// <summary>
        /// The value, or null when absent or collected. A destroyed engine object counts as gone.
        /// </summary>
        public V Get(K key)
        {
            WeakReference r;
            if (key == null || !map.TryGetValue(key, out r))
            {
                return null;
            }
            V v = r.Target as V;
            UnityEngine.Object uo = v as UnityEngine.Object;
            if (v == null || (uo is object && uo == null))
            {
                map.Remove(key);
                return null;
            }
            return v;
        }

        public bool ContainsKey(K key)
        {
            return Get(key) != null;
        }

        public bool Remove(K key)
        {
            return map.Remove(key);
        }

        public void Clear()
        {
            map.Clear();
        }

        public ICollection<K> Keys
        {
            get { return map.Keys; }
        }
    }
}
