using System;
using UnityEngine;

/// <summary>
/// Scrolling a scroll view to its start or to one of its children. A move is immediate; animate
/// is taken for callers that would rather see it glide, which nothing draws here.
/// </summary>
public static class UIScrollViewEx
{
	/// <summary>Back to the start along y only; x stays.</summary>
	public static void ResetPositionY(this UIScrollView sv)
	{
		Vector3 before = sv.transform.localPosition;
		sv.ResetPosition();
		sv.MoveRelative(new Vector3(before.x - sv.transform.localPosition.x, 0f, 0f));
	}

	/// <summary>Back to the start along x only; y stays.</summary>
	public static void ResetPositionX(this UIScrollView sv)
	{
		Vector3 before = sv.transform.localPosition;
		sv.ResetPosition();
		sv.MoveRelative(new Vector3(0f, before.y - sv.transform.localPosition.y, 0f));
	}

	/// <summary>Brings the target to the start of the view (its top, or its left when horizontal).</summary>
	public static void ScrollTo(this UIScrollView sv, Transform target, bool animate = false)
	{
		if (sv.canMoveVertically) {
			ScrollVerticalTo(sv, target, animate);
		} else {
			ScrollHorizontalTo(sv, target, animate);
		}
	}

	public static void ScrollVerticalTo(this UIScrollView sv, Transform target, bool animate = false)
	{
		if (target == null || sv.panel == null) {
			return;
		}
		Vector4 clip = sv.panel.finalClipRegion;
		Vector3 p = sv.transform.InverseTransformPoint(target.position);
		sv.MoveRelative(new Vector3(0f, clip.y + clip.w * 0.5f - p.y, 0f));
	}

	public static void ScrollHorizontalTo(this UIScrollView sv, Transform target, bool animate = false)
	{
		if (target == null || sv.panel == null) {
			return;
		}
		Vector4 clip = sv.panel.finalClipRegion;
		Vector3 p = sv.transform.InverseTransformPoint(target.position);
		sv.MoveRelative(new Vector3(clip.x - clip.z * 0.5f - p.x, 0f, 0f));
	}

	/// <summary>Brings the target to the middle of the view, along the axes the view moves on.</summary>
	public static void ScrollCenter(this UIScrollView sv, Transform target)
	{
		if (target == null || sv.panel == null) {
			return;
		}
		Vector4 clip = sv.panel.finalClipRegion;
		Vector3 p = sv.transform.InverseTransformPoint(target.position);
		sv.MoveRelative(new Vector3(sv.canMoveHorizontally ? clip.x - p.x : 0f, sv.canMoveVertically ? clip.y - p.y : 0f, 0f));
	}

	/// <summary>
	/// Moves the view by the offset, as a glide would end, then calls back (the glide's end), so the
	/// caller's wait for the move is over at once.
	/// </summary>
	public static void MoveRelativeAni(this UIScrollView sv, Vector3 relative, bool instant, Action callback)
	{
		sv.MoveRelative(relative);
		if (callback != null) {
			callback();
		}
	}
}
