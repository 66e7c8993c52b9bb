/*
 * Base popup that stretches its background sprite, or its texture when there is no sprite, between
 * two transforms using NGUI anchors. The top edge sits 150 above top and the bottom edge 200 below
 * bottom. When top and bottom are more than MAX_HEIGHT apart, both anchors target the UIRoot with
 * no offsets instead.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public abstract class ResizePopup : PopupBase {
	
	private const int MAX_HEIGHT = 900;
	public UISprite sizableBg;
	public UITexture sizableBgTexture;
	
	protected void Resize(Transform top, Transform bottom) {
		int height = 150;
		int padding = -200;
		if(top.localPosition.y - bottom.localPosition.y > MAX_HEIGHT) {
			// too large to be displayed correctly
			UIRoot root = GetComponentInParent<UIRoot>();
			top = root.transform;
			bottom = root.transform;
			height = 0;
			padding = 0;
		}
		UIRect.AnchorPoint topAnchor = new UIRect.AnchorPoint();
		topAnchor.absolute = height;
		topAnchor.relative = 1;
		topAnchor.target = top;
		UIRect.AnchorPoint bottomAnchor = new UIRect.AnchorPoint();
		bottomAnchor.absolute = padding;
		bottomAnchor.relative = 0;
		bottomAnchor.target = bottom;
		// sizableBgTexture is used only when sizableBg is null, so one of the two must be set.
		if (sizableBg != null) {
			sizableBg.topAnchor = topAnchor;
			sizableBg.bottomAnchor = bottomAnchor; 
			sizableBg.ResetAnchors(); 
		} else {
			sizableBgTexture.topAnchor = topAnchor;
			sizableBgTexture.bottomAnchor = bottomAnchor;
			sizableBgTexture.ResetAnchors(); 
		}
	}
	
	protected override void OnFocusImpl(bool focus, System.Object triggerObj) { }
}
