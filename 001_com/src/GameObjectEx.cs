using UnityEngine;

/// <summary>
/// Null-safe GameObject and Component helpers.
/// </summary>
public static class GameObjectEx
{
    public static void SetActiveEx(this GameObject o, bool active)
    {
        if (o != null && o.activeSelf != active)
        {
            o.SetActive(active);
        }
    }

    public static void SetActiveEx(this Component c, bool active)
    {
        if (c != null)
        {
            c.gameObject.SetActiveEx(active);
        }
    }

    public static void ActiveEx(this Component c, bool active)
    {
        c.SetActiveEx(active);
    }

    /// <summary>
    /// The component on the object, added when it has none.
    /// </summary>
    public static T GetComponentEx<T>(this GameObject o) where T : Component
    {
        T c = o.GetComponent<T>();
        if (c == null)
        {
            c = o.AddComponent<T>();
        }
        return c;
    }

    public static T GetComponentEx<T>(this Component o) where T : Component
    {
        return o.gameObject.GetComponentEx<T>();
    }

    /// <summary>
    /// The first such component on the object or below it, inactive ones included; null if none.
    /// </summary>
    public static T GetComponentInChildrenEx<T>(this GameObject o) where T : Component
    {
        if (o == null)
        {
            return null;
        }
        T[] a = o.GetComponentsInChildren<T>(true);
        return a.Length > 0 ? a[0] : null;
    }

    public static T GetComponentInChildrenEx<T>(this Component o) where T : Component
    {
        return o == null ? null : o.gameObject.GetComponentInChildrenEx<T>();
    }

    /// <summary>
    /// The first such component on the object or above it, inactive ones included; null if none.
    /// </summary>
    public static T GetComponentInParentEx<T>(this GameObject o) where T : Component
    {
        if (o == null)
        {
            return null;
        }
        T[] a = o.GetComponentsInParent<T>(true);
        return a.Length > 0 ? a[0] : null;
    }

    public static T GetComponentInParentEx<T>(this Component o) where T : Component
    {
        return o == null ? null : o.gameObject.GetComponentInParentEx<T>();
    }

    /// <summary>
    /// The object at the path of names from a root object down, or null.
    /// </summary>
    public static GameObject FindPath(params string[] path)
    {
        if (path == null || path.Length == 0)
        {
            return null;
        }
        GameObject root = GameObject.Find(path[0]);
        if (root == null)
        {
            return null;
        }
        Transform t = root.transform;
        for (int i = 1; i < path.Length && t != null; i++)
        {
            t = t.Find(path[i]);
        }
        return t == null ? null : t.gameObject;
    }
}
