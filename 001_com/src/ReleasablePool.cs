using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A set of releasables released together. The static side keeps a default pool (the current
/// screen) for releasables that find no pool among their parents.
/// </summary>
public class ReleasablePool : IReleasablePool
{
    private static IReleasablePool defaultPool;
    private readonly List<IReleasable> list = new List<IReleasable>();

    public static void SetDefault(IReleasablePool pool)
    {
        defaultPool = pool;
    }

    public static IReleasablePool GetDefault()
    {
        return defaultPool;
    }

    /// <summary>
    /// The pool component nearest up the releasable's parents, else the default pool.
    /// </summary>
    public static IReleasablePool Find(IReleasable r)
    {
        if (r != null)
        {
            foreach (Component c in r.GetComponentsInParent<Component>(true))
            {
                IReleasablePool p = c as IReleasablePool;
                if (p != null)
                {
                    return p;
                }
            }
        }
        return defaultPool;
    }

    public static void FindAndAdd(IReleasable r)
    {
        IReleasablePool p = Find(r);
        if (p != null)
        {
            p.Add(r);
        }
    }

    public static void FindAndRemove(IReleasable r)
    {
        IReleasablePool p = Find(r);
        if (p != null)
        {
            p.Remove(r);
        }
    }

    public void Add(IReleasable r)
    {
        if (r != null && !list.Contains(r))
        {
            list.Add(r);
        }
    }

    public void Remove(IReleasable r)
    {
        list.Remove(r);
    }

    /// <summary>
    /// Releases every member, newest first, and empties the pool.
    /// </summary>
    public void Release()
    {
        IReleasable[] all = list.ToArray();
        list.Clear();
        for (int i = all.Length - 1; i >= 0; i--)
        {
            if (all[i] != null)
            {
                all[i].Release();
            }
        }
    }
}
