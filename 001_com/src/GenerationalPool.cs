/*
 * Keeps released elements for reuse in two generations. Release adds a new element to gen1; when
 * gen1 passes its capacity, its oldest entries move to gen2, and when gen2 passes its capacity,
 * its oldest entries are disposed. Get takes the first element whose Id matches, searching gen1
 * before gen2, and removes it from the pool.
 */
using System.Collections.Generic;
using valvanor.log;
using System;
public class GenerationalPool<T> where T : class, IPoolElement
{
    public static readonly Loggerx log = LogManager.GetLogger(typeof(GenerationalPool<T>));
    List<T> gen1, gen2;
    int capacity1, capacity2;
    public GenerationalPool(int gen1Size, int gen2Size) {
        this.gen1 = new List<T>(gen1Size);
        this.gen2 = new List<T>(gen2Size);
        this.capacity1 = gen1Size;
        this.capacity2 = gen2Size;
    }
    public T Get(string id)
    {
        T o = Get(gen1, id);
        if (o != null) return o;
        return Get(gen2, id);
    }
    T Get(List<T> pool, string id) {
        for (int i=0; i<pool.Count; i++) {
            var o = pool[i];
            // object.Equals lets null ids match each other.
            if (object.Equals(o.Id, id))
            {
                pool.RemoveAt(i);
                return o;
            }
        }
        return null;
    }
    public void Release(T o)
    {
        // Releasing an element that is still pooled destroys it and drops it from both lists if it
        // is a Unity object; otherwise nothing changes.
        if (gen1.Contains(o) || gen2.Contains(o))
        {
            if (o is UnityEngine.Object) 
            {
                UnityEngine.Object.Destroy(o as UnityEngine.Object);
                gen1.Remove(o);
                gen2.Remove(o);
            }
        } else {
            gen1.Add(o);
            Resize();
        }
    }
    public void Resize() {
        Resize(gen1, gen2, capacity1);
        Resize(gen2, null, capacity2);
    }
    void Resize(List<T> pool1, List<T> pool2, int capacity) {
        // Example: capacity 3 with 5 entries gives overflow 2, so indices 0 and 1, the oldest,
        // move on or are disposed.
        int overflow = pool1.Count - capacity;
        if (overflow > 0)
        {
            for (int i=0; i<overflow; i++)
            {
                var o = pool1[i];
                if (pool2 != null) {
                    pool2.Add(o);
                } else {
                    o.Dispose();
                }
            }
            // Removed after the loop so indices stay valid while it reads.
            pool1.RemoveRange(0, overflow);
        }
    }

    public void Dispose()
    {
        Dispose(gen1);
        Dispose(gen2);
    }
    void Dispose(List<T> pool) {
        foreach (var o in pool)
        {
            o.Dispose();
        }
        pool.Clear();
    }
}
