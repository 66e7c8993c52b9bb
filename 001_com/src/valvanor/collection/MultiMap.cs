/*
 * Keeps every value added under a key in a per-key list, in insertion order and with duplicates,
 * backed by a dictionary of lists. Add makes a key's list on its first value, and the two-argument
 * Remove deletes the key once its list is empty. GetSlot and enumeration hand out the stored lists
 * themselves.
 */
using System.Collections;
using System.Collections.Generic;

namespace valvanor.collection
{
    /// <summary>
    /// A map from a key to the list of values added under it, in the order added.
    /// </summary>
    public class MultiMap<K, V> : IEnumerable<KeyValuePair<K, List<V>>>
    {
        private readonly Dictionary<K, List<V>> map = new Dictionary<K, List<V>>();

        public void Add(K key, V value)
        {
            List<V> slot;
            if (!map.TryGetValue(key, out slot))
            {
                slot = new List<V>();
                map[key] = slot;
            }
            // Duplicates are kept: adding (k, 1) twice gives [1, 1].
            slot.Add(value);
        }

        /// <summary>
        /// The values under the key, or null when there are none.
        /// </summary>
        public List<V> GetSlot(K key)
        {
            List<V> slot;
            // The stored list itself is returned, so a caller's changes to it show in the map.
            return map.TryGetValue(key, out slot) ? slot : null;
        }

        public bool ContainsKey(K key)
        {
            return map.ContainsKey(key);
        }

        public bool Remove(K key)
        {
            return map.Remove(key);
        }

        public bool Remove(K key, V value)
        {
            List<V> slot;
            // List.Remove takes out only the first equal value, so [1, 1] minus 1 leaves [1].
            if (!map.TryGetValue(key, out slot) || !slot.Remove(value))
            {
                return false;
            }
            if (slot.Count == 0)
            {
                map.Remove(key);
            }
            return true;
        }

        public void Clear()
        {
            map.Clear();
        }

        public ICollection<K> Keys
        {
            get { return map.Keys; }
        }

        /// <summary>
        /// Counts keys, not values.
        /// </summary>
        public int Count
        {
            get { return map.Count; }
        }

        public IEnumerator<KeyValuePair<K, List<V>>> GetEnumerator()
        {
            return map.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
