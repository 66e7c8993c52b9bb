using UnityEngine;

/// <summary>
/// Linear interpolation.
/// </summary>
public static class MathUtil
{
    /// <summary>
    /// a at t = 0, b at t = 1, in between on the line; t is not clamped.
    /// </summary>
    public static float Interpolate(float t, float a, float b)
    {
        return a + (b - a) * t;
    }

    /// <summary>
    /// Maps x from [x0, x1] onto [y0, y1], clamped at the ends: x0 gives y0, x1 gives y1.
    /// </summary>
    public static float Interpolate(this float x, float x0, float x1, float y0, float y1)
    {
        if (x1 == x0)
        {
            return y0;
        }
        return Interpolate(Mathf.Clamp01((x - x0) / (x1 - x0)), y0, y1);
    }

    public static bool ApproximatelyEquals(this Quaternion a, Quaternion b, float tolerance)
    {
        return Mathf.Abs(a.x - b.x) <= tolerance && Mathf.Abs(a.y - b.y) <= tolerance
            && Mathf.Abs(a.z - b.z) <= tolerance && Mathf.Abs(a.w - b.w) <= tolerance;
    }
}
