using System.Collections.Generic;

/// <summary>
/// Null-safe collection tests.
/// </summary>
public static class ICollectionEx
{
    public static bool IsEmpty<T>(this ICollection<T> c)
    {
        return c == null || c.Count == 0;
    }

    public static bool IsNotEmpty<T>(this ICollection<T> c)
    {
        return c != null && c.Count > 0;
    }

    public static bool NotEmpty<T>(this ICollection<T> c)
    {
        return c.IsNotEmpty();
    }

    public static bool Empty<T>(this ICollection<T> c)
    {
        return c.IsEmpty();
    }

    public static bool NotEmpty<T>(this Queue<T> q)
    {
        return q != null && q.Count > 0;
    }

    public static bool Empty<T>(this Queue<T> q)
    {
        return q == null || q.Count == 0;
    }

    public static void AddAll<T>(this ICollection<T> c, IEnumerable<T> items)
    {
        foreach (T t in items)
        {
            c.Add(t);
        }
    }

    /// <summary>
    /// Removes every one of the items that the collection holds.
    /// </summary>
    public static void RemoveAll<T>(this ICollection<T> c, IEnumerable<T> items)
    {
        foreach (T t in items)
        {
            c.Remove(t);
        }
    }

    /// <summary>
    /// Queues the items one after another, in order.
    /// </summary>
    public static void Enqueue<T>(this Queue<T> q, IEnumerable<T> items)
    {
        foreach (T t in items)
        {
            q.Enqueue(t);
        }
    }
}
