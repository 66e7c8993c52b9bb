// Stand-in for NGUI's UIScrollView: it moves its panel's clip offset and position as the code asks
// (ResetPosition, SetDragAmount, MoveRelative...) and fires its callbacks; there is no touch dragging.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
	public enum DragEffect { None, Momentum, MomentumAndSpring }
	public enum ShowCondition { Always, OnlyIfNeeded, WhenDragging }
	public delegate void OnDragNotification();

	public static List<UIScrollView> list = new List<UIScrollView>();

	public Movement movement = Movement.Horizontal;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public bool restrictWithinPanel = true;
	public bool disableDragIfFits;
	public bool smoothDragStart = true;
	public bool iOSDragEmulation = true;
	public float scrollWheelFactor = 0.25f;
	public float momentumAmount = 35f;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;
	public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
	public Vector2 customMovement = new Vector2(1f, 0f);
	public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;
	public OnDragNotification onMomentumMove;
	public OnDragNotification onStoppedMoving;
	[NonSerialized] public Vector3 currentMomentum = Vector3.zero;
	[NonSerialized] protected UIPanel mPanel;
	[NonSerialized] protected bool mDragging;

	public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }
	public bool isDragging { get { return mDragging; } }
	public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); } }
	public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); } }

	/// <summary>The content's bounds in the panel's space, from the widgets under it.</summary>
	public virtual Bounds bounds
	{
		get {
			bool any = false;
			Vector3 min = Vector3.zero, max = Vector3.zero;
			foreach (UIWidget w in GetComponentsInChildren<UIWidget>()) {
				Vector3 p = transform.InverseTransformPoint(w.transform.position);
				Vector4 d = w.drawingDimensions;
				Vector3 a = new Vector3(p.x + d.x, p.y + d.y), b = new Vector3(p.x + d.z, p.y + d.w);
				if (!any) { min = a; max = b; any = true; }
				else { min = Vector3.Min(min, a); max = Vector3.Max(max, b); }
			}
			Bounds bo = new Bounds(min, Vector3.zero);
			bo.Encapsulate(max);
			return bo;
		}
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	public void InvalidateBounds() { }
	public void DisableSpring() { }
	public void UpdateScrollbars() { UpdateScrollbars(true); }
	/// <summary>
	/// This stub never updates the scroll bars, while NGUI sets their values and sizes from the
	/// content bounds.
	/// </summary>
	public virtual void UpdateScrollbars(bool recalculateBounds) { }
	public bool RestrictWithinBounds(bool instant) { return RestrictWithinBounds(instant, true, true); }
	/// <summary>
	/// Here the result is always false and nothing moves, while NGUI springs or snaps the content
	/// back inside the panel and returns true when it had to move it.
	/// </summary>
	public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical) { return false; }

	public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		if (panel == null) return;
		Bounds b = bounds;
		Vector4 clip = panel.finalClipRegion;
		float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
		float left = b.min.x + hx, right = b.max.x - hx, bottom = b.min.y + hy, top = b.max.y - hy;
		Vector4 cr = panel.baseClipRegion;
		Vector3 target = new Vector3(
			canMoveHorizontally ? (left <= right ? Mathf.Lerp(left, right, x) : (b.min.x + b.max.x) * 0.5f) : clip.x,
			canMoveVertically ? (bottom <= top ? Mathf.Lerp(top, bottom, y) : (b.min.y + b.max.y) * 0.5f) : clip.y, 0f);
		MoveRelative(new Vector3(clip.x - target.x, clip.y - target.y, 0f));
	}

	public void ResetPosition()
	{
		InvalidateBounds();
		Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
		SetDragAmount(pv.x, 1f - pv.y, false);
		SetDragAmount(pv.x, 1f - pv.y, true);
	}

	public virtual void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		if (panel != null) {
			Vector2 co = panel.clipOffset;
			co.x -= relative.x; co.y -= relative.y;
			panel.clipOffset = co;
		}
		UpdateScrollbars(false);
	}
	public void MoveAbsolute(Vector3 absolute)
	{
		MoveRelative(transform.InverseTransformPoint(absolute) - transform.InverseTransformPoint(Vector3.zero));
	}

	public void UpdatePosition() { UpdateScrollbars(false); }
	public void Scroll(float delta) { }
	public void Press(bool pressed)
	{
		mDragging = pressed;
		if (pressed) { if (onDragStarted != null) onDragStarted(); }
		else { if (onDragFinished != null) onDragFinished(); if (onStoppedMoving != null) onStoppedMoving(); }
	}
	public void Drag() { }
}
