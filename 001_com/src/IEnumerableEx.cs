using System;
using System.Collections.Generic;

/// <summary>
/// Null-safe helpers over sequences; a null sequence acts as an empty one.
/// </summary>
public static class IEnumerableEx
{
    public static void ForEach<T>(this IEnumerable<T> e, Action<T> action)
    {
        if (e == null)
        {
            return;
        }
        foreach (T t in e)
        {
            action(t);
        }
    }

    public static void ForEachEx<T>(this IEnumerable<T> e, Action<T> action)
    {
        ForEach(e, action);
    }

    public static List<T> Filter<T>(this IEnumerable<T> e, Predicate<T> match)
    {
        List<T> list = new List<T>();
        ForEach(e, t =>
        {
            if (match(t))
            {
                list.Add(t);
            }
        });
        return list;
    }

    public static T Find<T>(this IEnumerable<T> e, Predicate<T> match)
    {
        return FindEx(e, match);
    }

    public static T FindEx<T>(this IEnumerable<T> e, Predicate<T> match)
    {
        if (e != null)
        {
            foreach (T t in e)
            {
                if (match(t))
                {
                    return t;
                }
            }
        }
        return default(T);
    }

    public static List<R> ConvertAll<T, R>(this IEnumerable<T> e, Converter<T, R> converter)
    {
        List<R> list = new List<R>();
        ForEach(e, t => list.Add(converter(t)));
        return list;
    }

    /// <summary>
    /// The elements by the key each gives; a later element replaces an earlier one of the same key.
    /// </summary>
    public static Dictionary<K, T> ToDictionary<K, T>(this IEnumerable<T> e, Converter<T, K> key)
    {
        Dictionary<K, T> dict = new Dictionary<K, T>();
        ForEach(e, t => dict[key(t)] = t);
        return dict;
    }
}
