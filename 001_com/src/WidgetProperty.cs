using UnityEngine;

/// <summary>
/// A marker component set beside the widget of an intro animation; the intro looks it up and reads
/// nothing from it.
/// </summary>
public class WidgetProperty : MonoBehaviour
{
}
