/*
 * Each widget invalidation pushes the widget's final alpha to the SpineView on this object, which
 * is looked up once when needed.
 */
using UnityEngine;

[RequireComponent(typeof(SpineView))]
public class SpineViewColor : UIWidget
{
	public SpineView view;

    public override void Invalidate(bool includeChildren)
    {
        base.Invalidate(includeChildren);
        if (view == null) view = GetComponent<SpineView>();
        view.SetAlpha(finalAlpha);
    }
}
