using System.Collections.Generic;

/// <summary>
/// Null-safe dictionary reads.
/// </summary>
public static class IDictionaryEx
{
    /// <summary>
    /// The value under the key, or the default value when the key (or the dictionary) is absent.
    /// </summary>
    public static V Get<K, V>(this IDictionary<K, V> d, K key)
    {
        V v;
        if (d != null && key != null && d.TryGetValue(key, out v))
        {
            return v;
        }
        return default(V);
    }

    public static V Get<K, V>(this Dictionary<K, V> d, K key)
    {
        return Get((IDictionary<K, V>)d, key);
    }

    /// <summary>
    /// Puts the value under the key, adding the key when it is absent and replacing the value when
    /// it is there.
    /// </summary>
    public static void SetDefault<K, V>(this IDictionary<K, V> d, K key, V value)
    {
        d[key] = value;
    }
}
