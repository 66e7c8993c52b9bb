using System;
using valvanor.util;

/// <summary>
/// Null-safe string helpers.
/// </summary>
public static class StringEx
{
    public static bool IsEmpty(this string s)
    {
        return string.IsNullOrEmpty(s);
    }

    public static bool IsNotEmpty(this string s)
    {
        return !string.IsNullOrEmpty(s);
    }

    public static bool EqualsIgnoreCase(this string s, string that)
    {
        return string.Equals(s, that, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The number at the end of the text: "field_12" gives 12; no trailing digits give 0.
    /// </summary>
    public static int GetSuffixNumber(this string s)
    {
        if (s == null)
        {
            return 0;
        }
        int i = s.Length;
        while (i > 0 && char.IsDigit(s[i - 1]))
        {
            i--;
        }
        int n;
        return i < s.Length && int.TryParse(s.Substring(i), out n) ? n : 0;
    }

    /// <summary>
    /// The enum value named by the text in any case; an unknown or empty text gives the default.
    /// </summary>
    public static T ParseEnum<T>(this string s) where T : struct
    {
        T value;
        if (s != null && Enum.TryParse<T>(s.Trim(), true, out value))
        {
            return value;
        }
        return default(T);
    }

    /// <summary>
    /// Splits on the separators and drops empty parts; null gives an empty array.
    /// </summary>
    public static string[] SplitEx(this string s, params char[] separators)
    {
        if (s == null)
        {
            return new string[0];
        }
        return s.Split(separators, StringSplitOptions.RemoveEmptyEntries);
    }

    public static string GetFileNameWithoutExt(this string path)
    {
        return PathUtil.GetFileNameWithoutExt(path);
    }

    /// <summary>
    /// string.Format with the text as the format.
    /// </summary>
    public static string F(this string format, params object[] args)
    {
        return string.Format(format, args);
    }
}
