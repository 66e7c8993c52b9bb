/*
 * Extension methods that format a DateTime with the current culture's short date and time pattern
 * ("g") and give its whole milliseconds since the Unix epoch.
 */
using System;
using System.Globalization;

public static class DateTimeEx 
{
    public static string ToLocalizedString(this DateTime d) {
        DateTimeFormatInfo dateFormat = CultureInfo.CurrentCulture.DateTimeFormat;
        return d.ToString("g", dateFormat);
    }
    private static DateTime epoch = new DateTime(1970, 1, 1);
    public static long ToUnixEpoch(this DateTime d) {
        return (long)d.Subtract(epoch).TotalMilliseconds;
    }
}
