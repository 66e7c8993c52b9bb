/*
 * Keeps a list of listeners for each string key. Add and Remove edit those lists, and Dispatch
 * copies the key's list before calling. When built synchronized, the lock on the dictionary is
 * taken only around each edit or copy, so listeners themselves run outside the lock.
 */
using System;
using System.Collections.Generic;

namespace valvanor.unicore
{
    /// <summary>
    /// Listeners by key: Dispatch(key, value) calls every listener added under the key. A
    /// synchronized dispatcher may be used from several threads.
    /// </summary>
    public class Dispatcher<T>
    {
        /// <summary>
        /// Once made, a list stays in the dictionary, even after Remove empties it.
        /// </summary>
        private readonly Dictionary<string, List<Action<T>>> listeners = new Dictionary<string, List<Action<T>>>();
        private readonly bool synchronized;

        public Dispatcher(bool synchronized)
        {
            this.synchronized = synchronized;
        }

        public void Add(string key, Action<T> listener)
        {
            if (synchronized)
            {
                // The private dictionary serves as the lock object.
                lock (listeners)
                {
                    AddImpl(key, listener);
                }
            }
            else
            {
                AddImpl(key, listener);
            }
        }

        private void AddImpl(string key, Action<T> listener)
        {
            List<Action<T>> list;
            if (!listeners.TryGetValue(key, out list))
            {
                list = new List<Action<T>>();
                listeners[key] = list;
            }
            // Delegate equality (same method and target) makes a second Add of the same listener
            // under a key a no-op.
            if (!list.Contains(listener))
            {
                list.Add(listener);
            }
        }

        public void Remove(string key, Action<T> listener)
        {
            if (synchronized)
            {
                lock (listeners)
                {
                    RemoveImpl(key, listener);
                }
            }
            else
            {
                RemoveImpl(key, listener);
            }
        }

        private void RemoveImpl(string key, Action<T> listener)
        {
            List<Action<T>> list;
            if (listeners.TryGetValue(key, out list))
            {
                list.Remove(listener);
            }
        }

        /// <summary>
        /// Calls the listeners under the key as they are at the time of the call.
        /// </summary>
        public void Dispatch(string key, T value)
        {
            Action<T>[] list;
            if (synchronized)
            {
                lock (listeners)
                {
                    list = Snapshot(key);
                }
            }
            else
            {
                list = Snapshot(key);
            }
            // Runs on the copy outside the lock, so a listener may Add or Remove during the call
            // without changing this dispatch. A listener that throws stops the rest.
            foreach (Action<T> l in list)
            {
                l(value);
            }
        }

        private Action<T>[] Snapshot(string key)
        {
            List<Action<T>> list;
            // An unknown key gives an empty array, so Dispatch then calls nothing.
            return listeners.TryGetValue(key, out list) ? list.ToArray() : new Action<T>[0];
        }

        public void Clear()
        {
            listeners.Clear();
        }
    }
}
