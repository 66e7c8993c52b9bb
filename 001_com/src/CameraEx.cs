using UnityEngine;

/// <summary>
/// Camera lookups.
/// </summary>
public static class CameraEx
{
    /// <summary>
    /// The enabled camera that draws the layer: the one placed on that layer (as each UI and
    /// scene camera is), or null.
    /// </summary>
    public static Camera GetCamera(int layer)
    {
        foreach (Camera c in Object.FindObjectsOfType<Camera>())
        {
            if (c.enabled && c.gameObject.layer == layer)
            {
                return c;
            }
        }
        return null;
    }
}
