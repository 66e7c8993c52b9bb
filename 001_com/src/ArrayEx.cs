using System;

/// <summary>
/// Helpers over arrays as the game files call them on widget and texture arrays; a null array acts
/// as an empty one.
/// </summary>
public static class ArrayEx
{
    public static void ForEach<T>(this T[] array, Action<T> action)
    {
        if (array == null)
        {
            return;
        }
        foreach (T t in array)
        {
            action(t);
        }
    }
}
