/*
 * Passes this widget's final alpha to the sibling HeroSkeletonView on each invalidation, so the
 * skeleton fades with the UI.
 */
using UnityEngine;

[RequireComponent(typeof(HeroSkeletonView))]
public class HeroSkeletonViewColor : UIWidget {
	public HeroSkeletonView view;

    public override void Invalidate(bool includeChildren) {
		base.Invalidate(includeChildren);
        if (view == null) {
            view = GetComponent<HeroSkeletonView>();
        }
        view.SetAlpha(finalAlpha);
    }
}
