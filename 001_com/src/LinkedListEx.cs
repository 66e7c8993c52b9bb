using System.Collections.Generic;
using valvanor.collection;

/// <summary>
/// Adds many items to either end of a linked list; a FixedSizeList keeps its limit.
/// </summary>
public static class LinkedListEx
{
    public static void AddLastEx<T>(this LinkedList<T> list, IEnumerable<T> items)
    {
        if (items == null)
        {
            return;
        }
        FixedSizeList<T> fixedList = list as FixedSizeList<T>;
        foreach (T t in items)
        {
            if (fixedList != null)
            {
                fixedList.AddLast(t);
            }
            else
            {
                list.AddLast(t);
            }
        }
    }

    /// <summary>
    /// The items go before the first one, keeping their order.
    /// </summary>
    public static void AddFirstEx<T>(this LinkedList<T> list, IEnumerable<T> items)
    {
        if (items == null)
        {
            return;
        }
        List<T> copy = new List<T>(items);
        FixedSizeList<T> fixedList = list as FixedSizeList<T>;
        for (int i = copy.Count - 1; i >= 0; i--)
        {
            if (fixedList != null)
            {
                fixedList.AddFirst(copy[i]);
            }
            else
            {
                list.AddFirst(copy[i]);
            }
        }
    }
}
