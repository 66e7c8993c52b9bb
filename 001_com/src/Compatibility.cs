/// <summary>
/// Returns the first component of type T on the object or its children, inactive ones included, or
/// null when there is none.
/// </summary>
public static class Compatibility
{
    public static T GetComponentInChildrenEx<T>(this UnityEngine.MonoBehaviour m) where T : UnityEngine.Component {
        T[] a = m.GetComponentsInChildren<T>(true);
        if (a.IsNotEmpty()) return a[0];
        return null;
    }
}
