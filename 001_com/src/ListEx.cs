using System;
using System.Collections.Generic;

/// <summary>
/// Null-safe list helpers.
/// </summary>
public static class ListEx
{
    /// <summary>
    /// The element at the index, or the default value when the index is outside the list.
    /// </summary>
    public static T Get<T>(this IList<T> list, int index)
    {
        if (list == null || index < 0 || index >= list.Count)
        {
            return default(T);
        }
        return list[index];
    }

    public static int GetCount<T>(this ICollection<T> list)
    {
        return list == null ? 0 : list.Count;
    }

    public static int RemoveAllEx<T>(this List<T> list, Predicate<T> match)
    {
        return list == null ? 0 : list.RemoveAll(match);
    }
}
