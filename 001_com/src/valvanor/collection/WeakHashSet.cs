/*
 * Tracks membership in a ConditionalWeakTable, which keys by reference and does not keep its keys
 * alive. A parallel list of weak references lets ToList enumerate the members. Add checks Contains
 * first because the table's Add throws on a key already present. Remove and ToList sweep out
 * references whose targets were collected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace valvanor.collection
{
    /// <summary>
    /// A set that holds its members weakly: a member nothing else refers to may be collected and
    /// then leaves the set.
    /// </summary>
    public class WeakHashSet<T> where T : class
    {
        private readonly ConditionalWeakTable<T, object> table = new ConditionalWeakTable<T, object>();
        private readonly List<WeakReference> refs = new List<WeakReference>();

        public bool Add(T item)
        {
            if (item == null || Contains(item))
            {
                return false;
            }
            table.Add(item, null);
            refs.Add(new WeakReference(item));
            return true;
        }

        public bool Contains(T item)
        {
            object o;
            return item != null && table.TryGetValue(item, out o);
        }

        public bool Remove(T item)
        {
            if (item == null || !table.Remove(item))
            {
                return false;
            }
            // Also drops dead references while scanning.
            refs.RemoveAll(r => !r.IsAlive || ReferenceEquals(r.Target, item));
            return true;
        }

        /// <summary>
        /// The members still alive.
        /// </summary>
        public List<T> ToList()
        {
            refs.RemoveAll(r => !r.IsAlive);
            List<T> list = new List<T>();
            foreach (WeakReference r in refs)
            {
                T t = r.Target as T;
                if (t != null)
                {
                    list.Add(t);
                }
            }
            return list;
        }

        public int Count
        {
            // Rebuilds the list on each call, and the count can fall between calls as members are
            // collected.
            get { return ToList().Count; }
        }
    }
}
