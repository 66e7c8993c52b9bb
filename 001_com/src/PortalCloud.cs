/*
 * Cloud piece that, on Start, fills each unassigned reference from its own object, its children or
 * its parent, then routes its button click to the parent group's OnCloud.
 */
using UnityEngine;
using valvanor.anim;
using com.evlalix.network;

[ExecuteInEditMode]
public class PortalCloud : MonoBehaviour {
	public PortalCloudGroup group;
	public UIButton button;
	public TweenColor colorTween;
	public Animation clearAnim;
	public UISprite sprite;

	void Start()
	{
		if (button == null)
		{
			button = GetComponentInChildren<UIButton>();
		}
		if (group == null)
		{
			group = GetComponentInParent<PortalCloudGroup>();
		}
		// Without a group, the click is left unwired.
		if (group != null)
		{
			button.SetCallback(group.OnCloud);
		}
		if (clearAnim == null)
		{
			clearAnim = GetComponent<Animation>();
		}
		if (colorTween == null)
		{
			colorTween = GetComponent<TweenColor>();
		}
		if(sprite == null)
		{
			sprite = GetComponent<UISprite>();
		}
	}
}
