using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Transform helpers: setting one axis of the local position or scale, searching the hierarchy,
/// layers, and moving points between spaces.
/// </summary>
public static class TransformEx
{
    public static void SetLocalPositionX(this Transform t, float x)
    {
        Vector3 p = t.localPosition;
        p.x = x;
        t.localPosition = p;
    }

    public static void SetLocalPositionY(this Transform t, float y)
    {
        Vector3 p = t.localPosition;
        p.y = y;
        t.localPosition = p;
    }

    public static void SetLocalPositionZ(this Transform t, float z)
    {
        Vector3 p = t.localPosition;
        p.z = z;
        t.localPosition = p;
    }

    public static void AddLocalPositionX(this Transform t, float dx)
    {
        t.SetLocalPositionX(t.localPosition.x + dx);
    }

    public static void AddLocalPositionY(this Transform t, float dy)
    {
        t.SetLocalPositionY(t.localPosition.y + dy);
    }

    /// <summary>
    /// Sets the local scale to the vector times the factor.
    /// </summary>
    public static void SetLocalScale(this Transform t, Vector3 scale, float factor = 1f)
    {
        t.localScale = scale * factor;
    }

    public static void SetLocalScaleX(this Transform t, float x)
    {
        Vector3 s = t.localScale;
        s.x = x;
        t.localScale = s;
    }

    public static void SetLocalScaleY(this Transform t, float y)
    {
        Vector3 s = t.localScale;
        s.y = y;
        t.localScale = s;
    }

    /// <summary>
    /// Puts the transform under the parent at the parent's origin, unrotated and unscaled.
    /// </summary>
    public static void SetParentResetTransform(this Transform t, Transform parent)
    {
        t.parent = parent;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
    }

    /// <summary>
    /// Calls the action on the transform and every one below it, parents before children.
    /// </summary>
    public static void DepthFirstTraversal(this Transform t, Action<Transform> action)
    {
        action(t);
        foreach (Transform child in t)
        {
            child.DepthFirstTraversal(action);
        }
    }

    /// <summary>
    /// The same walk, where an action that answers false leaves out what is below that transform.
    /// </summary>
    public static void DepthFirstTraversal(this Transform t, Func<Transform, bool> action)
    {
        if (!action(t))
        {
            return;
        }
        foreach (Transform child in t)
        {
            child.DepthFirstTraversal(action);
        }
    }

    /// <summary>
    /// The first transform of the name at or below this one, going down each branch before the
    /// next; null if none.
    /// </summary>
    public static Transform DepthFirstSearch(this Transform t, string name)
    {
        if (t.name == name)
        {
            return t;
        }
        foreach (Transform child in t)
        {
            Transform found = child.DepthFirstSearch(name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// The nearest transform of the name at or below this one, level by level; null if none.
    /// </summary>
    public static Transform BreadthFirstSearch(this Transform t, string name)
    {
        Queue<Transform> queue = new Queue<Transform>();
        queue.Enqueue(t);
        while (queue.Count > 0)
        {
            Transform c = queue.Dequeue();
            if (c.name == name)
            {
                return c;
            }
            foreach (Transform child in c)
            {
                queue.Enqueue(child);
            }
        }
        return null;
    }

    public static void SetLayerRecursively(this Transform t, int layer)
    {
        t.DepthFirstTraversal(c => c.gameObject.layer = layer);
    }

    /// <summary>
    /// Puts the object and everything under it on the layer.
    /// </summary>
    public static void SetLayer(this GameObject o, int layer)
    {
        o.transform.SetLayerRecursively(layer);
    }

    public static void SetLayer(this GameObject o, string layerName)
    {
        o.SetLayer(RenderLayerMethod.GetLayerNo(layerName));
    }

    public static void SetLayer(this Component c, int layer)
    {
        c.gameObject.SetLayer(layer);
    }

    /// <summary>
    /// The point, given in the space of one transform (null for world space), in the space of
    /// another.
    /// </summary>
    public static Vector3 TransformSpace(Transform from, Vector3 point, Transform to)
    {
        Vector3 world = from == null ? point : from.TransformPoint(point);
        return to == null ? world : to.InverseTransformPoint(world);
    }
}
