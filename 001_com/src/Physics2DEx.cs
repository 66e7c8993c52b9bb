using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds what lies under a screen position on one layer: each enabled camera that sees the layer
/// turns the position into a world point, and the 2D colliders of the layer that hold it are hit.
/// </summary>
public static class Physics2DEx
{
    /// <summary>
    /// The T of each hit collider's object (a collider counts once, objects without a T are left out).
    /// </summary>
    public static List<T> Raycasts<T>(Vector2 screenPosition, int layer)
    {
        List<T> hits = new List<T>();
        HashSet<Collider2D> seen = new HashSet<Collider2D>();
        foreach (Camera cam in Object.FindObjectsOfType<Camera>())
        {
            if (!cam.enabled || (cam.cullingMask & (1 << layer)) == 0)
            {
                continue;
            }
            Vector2 world = cam.ScreenToWorldPoint(screenPosition);
            foreach (Collider2D c in Physics2D.OverlapPointAll(world, 1 << layer))
            {
                if (!seen.Add(c))
                {
                    continue;
                }
                T t = c.GetComponent<T>();
                if (t != null)
                {
                    hits.Add(t);
                }
            }
        }
        return hits;
    }

    /// <summary>
    /// The first hit's T; default (null) when nothing is hit.
    /// </summary>
    public static T Raycast<T>(Vector2 screenPosition, int layer)
    {
        List<T> hits = Raycasts<T>(screenPosition, layer);
        return hits.Count > 0 ? hits[0] : default(T);
    }
}
