using System;

/// <summary>
/// Calls a callback that may be null.
/// </summary>
public static class ActionEx
{
    public static void Call(this Action a)
    {
        if (a != null)
        {
            a();
        }
    }

    public static void Call<T>(this Action<T> a, T t)
    {
        if (a != null)
        {
            a(t);
        }
    }

    public static void Call<T1, T2>(this Action<T1, T2> a, T1 t1, T2 t2)
    {
        if (a != null)
        {
            a(t1, t2);
        }
    }

    public static void Call<T1, T2, T3>(this Action<T1, T2, T3> a, T1 t1, T2 t2, T3 t3)
    {
        if (a != null)
        {
            a(t1, t2, t3);
        }
    }

    /// <summary>
    /// Clears the field, then calls what it held, so a callback that sets a new one keeps it.
    /// </summary>
    public static void CallAfterRelease(ref Action a)
    {
        Action call = a;
        a = null;
        call.Call();
    }

    public static void CallAfterRelease<T>(ref Action<T> a, T t)
    {
        Action<T> call = a;
        a = null;
        call.Call(t);
    }
}
