/*
 * Start adds three objects, held only through weak references, to a WeakHashSet and then removes
 * the first one; the other two wrap the same number. Pressing Space forces a garbage collection
 * and logs it, so the set can be inspected afterwards.
 */
using valvanor.collection;
using UnityEngine;
using System;

public class TestWeakHashSet : UnityEngine.MonoBehaviour 
{
    WeakHashSet<object> pool;
    WeakReference o1, o2, o3;
    void Start()
    {
        pool = new WeakHashSet<object>();
        o1 = new WeakReference(new IntWrapper(1));
        o2 = new WeakReference(new IntWrapper(2));
        o3 = new WeakReference(new IntWrapper(2));
        pool.Add(o1.Target);
        pool.Add(o2.Target);
        pool.Add(o3.Target);
        pool.Remove(o1.Target);
    }
    // Update is called once per frame
    void Update() 
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            GC.Collect();
            Debug.Log("GC");
        }
    }
}
