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
}
