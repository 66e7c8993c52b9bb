using System.Collections.Generic;

namespace valvanor.util
{
    /// <summary>
    /// A cache of at most a given count of values by key; when full, the eldest entry goes. With
    /// accessOrder, reading an entry makes it the youngest (least recently used goes first);
    /// otherwise the age is the order of insertion.
    /// </summary>
    public class LRUCache<T>
    {
        private readonly int capacity;
        private readonly bool accessOrder;
        private readonly Dictionary<string, LinkedListNode<KeyValuePair<string, T>>> map = new Dictionary<string, LinkedListNode<KeyValuePair<string, T>>>();
        private readonly LinkedList<KeyValuePair<string, T>> order = new LinkedList<KeyValuePair<string, T>>();

        public LRUCache(int capacity, bool accessOrder)
        {
            this.capacity = capacity;
            this.accessOrder = accessOrder;
        }

        public void Put(string key, T value)
        {
            LinkedListNode<KeyValuePair<string, T>> node;
            if (map.TryGetValue(key, out node))
            {
                order.Remove(node);
            }
            map[key] = order.AddLast(new KeyValuePair<string, T>(key, value));
            while (order.Count > capacity)
            {
                map.Remove(order.First.Value.Key);
                order.RemoveFirst();
            }
        }

        /// <summary>
        /// The value, or the default value when absent. touch=false reads without counting as a use.
        /// </summary>
        public T Get(string key, bool touch = true)
        {
            LinkedListNode<KeyValuePair<string, T>> node;
            if (key == null || !map.TryGetValue(key, out node))
            {
                return default(T);
            }
            if (touch && accessOrder)
            {
                order.Remove(node);
                order.AddLast(node);
            }
            return node.Value.Value;
        }

        public bool Remove(string key)
        {
            LinkedListNode<KeyValuePair<string, T>> node;
            if (key == null || !map.TryGetValue(key, out node))
            {
                return false;
            }
            order.Remove(node);
            map.Remove(key);
            return true;
        }

        public int Count
        {
            get { return map.Count; }
        }

        public void Clear()
        {
            map.Clear();
            order.Clear();
        }
    }
}
