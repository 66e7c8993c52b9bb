using System.Collections.Generic;

namespace valvanor.collection
{
    /// <summary>
    /// A map keyed by two keys: the first picks a slot, a dictionary from the second key to the value.
    /// </summary>
    public class MultiKeyMap<K1, K2, V>
    {
        private readonly Dictionary<K1, Dictionary<K2, V>> map = new Dictionary<K1, Dictionary<K2, V>>();

        /// <summary>
        /// Sets the value under both keys, replacing one already there.
        /// </summary>
        public void Add(K1 key1, K2 key2, V value)
        {
            Dictionary<K2, V> slot;
            if (!map.TryGetValue(key1, out slot))
            {
                slot = new Dictionary<K2, V>();
                map[key1] = slot;
            }
            slot[key2] = value;
        }

        /// <summary>
        /// The value under both keys, or the default value.
        /// </summary>
        public V Get(K1 key1, K2 key2)
        {
            Dictionary<K2, V> slot;
            V value;
            if (key1 != null && key2 != null && map.TryGetValue(key1, out slot) && slot.TryGetValue(key2, out value))
            {
                return value;
            }
            return default(V);
        }

        /// <summary>
        /// The values under the first key, by second key, or null.
        /// </summary>
        public IDictionary<K2, V> GetSlot(K1 key1)
        {
            Dictionary<K2, V> slot;
            return key1 != null && map.TryGetValue(key1, out slot) ? slot : null;
        }

        /// <summary>
        /// The values under the first key, as GetSlot, or an empty slot: callers read its Count.
        /// </summary>
        public IDictionary<K2, V> this[K1 key1]
        {
            get { return GetSlot(key1) ?? new Dictionary<K2, V>(); }
        }

        public bool Remove(K1 key1, K2 key2)
        {
            Dictionary<K2, V> slot;
            if (key1 == null || key2 == null || !map.TryGetValue(key1, out slot) || !slot.Remove(key2))
            {
                return false;
            }
            if (slot.Count == 0)
            {
                map.Remove(key1);
            }
            return true;
        }

        public bool Remove(K1 key1)
        {
            return map.Remove(key1);
        }

        public void Clear()
        {
            map.Clear();
        }

        public ICollection<K1> Keys
        {
            get { return map.Keys; }
        }
    }
}
