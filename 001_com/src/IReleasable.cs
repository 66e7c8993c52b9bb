using UnityEngine;

/// <summary>
/// Something a screen holds that must be given back (to a pool, a cache) when the screen goes.
/// </summary>
public abstract class IReleasable : MonoBehaviour
{
    public abstract void Release();
}
