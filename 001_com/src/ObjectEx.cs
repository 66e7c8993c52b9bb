using UnityEngine;

/// <summary>
/// Null-safe object helpers; an engine object that was destroyed counts as null.
/// </summary>
public static class ObjectEx
{
    public static bool IsNull(this object o)
    {
        if (o == null)
        {
            return true;
        }
        Object uo = o as Object;
        return uo is object && uo == null;
    }

    public static bool IsNotNull(this object o)
    {
        return !o.IsNull();
    }

    public static bool EqualsEx(this object o, object that)
    {
        return object.Equals(o, that);
    }

    /// <summary>
    /// The text of a value: an EnumClass's id, a string as it is, any other value's ToString; null stays null.
    /// </summary>
    public static string ToText(this object o)
    {
        return o == null ? null : o.ToString();
    }

    public static void DestroyEx(this Object o)
    {
        if (o != null)
        {
            Object.Destroy(o);
        }
    }

    /// <summary>
    /// A copy of the prefab, put under the parent when one is given.
    /// </summary>
    public static T InstantiateEx<T>(this T prefab, Transform parent = null) where T : Object
    {
        if (prefab == null)
        {
            return null;
        }
        T o = Object.Instantiate(prefab);
        if (parent != null)
        {
            GameObject go = o as GameObject;
            Component c = o as Component;
            Transform t = go != null ? go.transform : c != null ? c.transform : null;
            if (t != null)
            {
                t.parent = parent;
                t.localPosition = Vector3.zero;
                t.localScale = Vector3.one;
            }
        }
        return o;
    }
}
