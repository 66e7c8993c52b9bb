using System;

/// <summary>
/// Null-safe array helpers; arrays are copied, never changed in place.
/// </summary>
public static class ArrayEx
{
    public static bool IsEmpty<T>(this T[] a)
    {
        return a == null || a.Length == 0;
    }

    public static bool IsNotEmpty<T>(this T[] a)
    {
        return a != null && a.Length > 0;
    }

    public static bool Contains<T>(this T[] a, T value)
    {
        return FindIndex(a, value) >= 0;
    }

    public static int FindIndex<T>(this T[] a, T value)
    {
        return a == null ? -1 : Array.IndexOf(a, value);
    }

    public static int FindIndex<T>(this T[] a, Predicate<T> match)
    {
        return a == null ? -1 : Array.FindIndex(a, match);
    }

    /// <summary>
    /// A copy without the element at the index.
    /// </summary>
    public static T[] Remove<T>(this T[] a, int index)
    {
        T[] result = new T[a.Length - 1];
        Array.Copy(a, 0, result, 0, index);
        Array.Copy(a, index + 1, result, index, a.Length - index - 1);
        return result;
    }

    /// <summary>
    /// A copy with the other array's elements appended.
    /// </summary>
    public static T[] Add<T>(this T[] a, params T[] more)
    {
        if (a == null)
        {
            a = new T[0];
        }
        if (more == null || more.Length == 0)
        {
            return a;
        }
        T[] result = new T[a.Length + more.Length];
        a.CopyTo(result, 0);
        more.CopyTo(result, a.Length);
        return result;
    }

    /// <summary>
    /// Runs the action on each element; a null array acts as an empty one.
    /// </summary>
    public static void ForEach<T>(this T[] a, Action<T> action)
    {
        if (a == null)
        {
            return;
        }
        foreach (T t in a)
        {
            action(t);
        }
    }

    /// <summary>
    /// The elements as text, each by its ToString.
    /// </summary>
    public static string[] ToStringArr<T>(this T[] a)
    {
        return Array.ConvertAll(a, t => t.ToString());
    }
}
