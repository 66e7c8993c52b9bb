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

    /// <summary>
    /// The first element, or the default value for an empty list.
    /// </summary>
    public static T GetFirst<T>(this IList<T> list)
    {
        return list.Get(0);
    }

    /// <summary>
    /// The last element, or the default value for an empty list.
    /// </summary>
    public static T GetLast<T>(this IList<T> list)
    {
        return list == null ? default(T) : list.Get(list.Count - 1);
    }

    public static void Swap<T>(this IList<T> list, int i, int j)
    {
        T t = list[i];
        list[i] = list[j];
        list[j] = t;
    }

    /// <summary>
    /// Puts the elements in a random order.
    /// </summary>
    public static void Shuffle<T>(this IList<T> list)
    {
        for (int i = list.Count - 1; i > 0; i--)
        {
            list.Swap(i, UnityEngine.Random.Range(0, i + 1));
        }
    }

    public static int GetCount<T>(this ICollection<T> list)
    {
        return list == null ? 0 : list.Count;
    }

    public static int RemoveAllEx<T>(this List<T> list, Predicate<T> match)
    {
        return list == null ? 0 : list.RemoveAll(match);
    }

    /// <summary>
    /// The items placed at their slots: item i goes to index slotIds[i]; the list is as long as
    /// the highest slot and holds the fill value at slots no item takes.
    /// </summary>
    public static List<T> Serialize<T>(this IList<T> items, IList<int> slotIds, T fill = default(T))
    {
        return SerializeFrom(items, slotIds, 0, fill);
    }

    /// <summary>
    /// As Serialize, with slot ids counted from firstSlot: slot firstSlot goes to index 0.
    /// </summary>
    public static List<T> Serialize<T>(this IList<T> items, IList<int> slotIds, int firstSlot)
    {
        return SerializeFrom(items, slotIds, firstSlot, default(T));
    }

    private static List<T> SerializeFrom<T>(IList<T> items, IList<int> slotIds, int firstSlot, T fill)
    {
        List<T> result = new List<T>();
        if (items == null || slotIds == null)
        {
            return result;
        }
        for (int i = 0; i < items.Count && i < slotIds.Count; i++)
        {
            int slot = slotIds[i] - firstSlot;
            if (slot < 0)
            {
                continue;
            }
            while (result.Count <= slot)
            {
                result.Add(fill);
            }
            result[slot] = items[i];
        }
        return result;
    }

    /// <summary>
    /// Makes the list the given length, cutting the end or filling it with the default value.
    /// </summary>
    public static void Resize<T>(this List<T> list, int count)
    {
        if (list.Count > count)
        {
            list.RemoveRange(count, list.Count - count);
        }
        while (list.Count < count)
        {
            list.Add(default(T));
        }
    }

    /// <summary>
    /// Removes the first element that matches; false when none does.
    /// </summary>
    public static bool RemoveOne<T>(this List<T> list, Predicate<T> match)
    {
        int i = list.FindIndex(match);
        if (i < 0)
        {
            return false;
        }
        list.RemoveAt(i);
        return true;
    }

    /// <summary>
    /// The heroes' ids, in order.
    /// </summary>
    public static List<string> OnlyId(this IEnumerable<MsgHero> heroes)
    {
        List<string> ids = new List<string>();
        foreach (MsgHero h in heroes)
        {
            ids.Add(h.Id);
        }
        return ids;
    }

    /// <summary>
    /// Removes every element that matches; the number removed.
    /// </summary>
    public static int Remove<T>(this List<T> list, Predicate<T> match)
    {
        return list.RemoveAll(match);
    }
}
