// Stand-in for NGUI's UIPanel, UIRoot, UIAtlas, UISpriteData and EnvelopContent: the panel keeps depth,
// alpha, sorting and clipping values; no draw calls are built.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
	public enum RenderQueue { Automatic, StartAt, Explicit }
	public delegate void OnClippingMoved(UIPanel panel);
	public delegate void OnGeometryUpdated();

	public static List<UIPanel> list = new List<UIPanel>();

	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth;
	[SerializeField] int mSortingOrder;
	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	[SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
	[SerializeField] Vector2 mClipOffset = Vector2.zero;

	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;
	public string sortingLayerName;
	public bool widgetsAreStatic;
	public bool cullWhileDragging = true;
	public bool alwaysOnScreen;
	public bool softBorderPadding = true;
	public OnClippingMoved onClipMove;
	public OnGeometryUpdated onGeometryUpdated;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
	public override float finalAlpha { get { UIPanel p = parentPanel; return p != null ? p.finalAlpha * mAlpha : mAlpha; } }
	public int depth { get { return mDepth; } set { mDepth = value; list.Sort(CompareFunc); } }
	public int sortingOrder { get { return mSortingOrder; } set { mSortingOrder = value; } }
	public UIDrawCall.Clipping clipping { get { return mClipping; } set { mClipping = value; } }
	public bool hasClipping { get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.TextureMask; } }
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }
	public Vector4 finalClipRegion { get { return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w); } }
	public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }
	public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; if (onClipMove != null) onClipMove(this); } }
	public float width { get { return GetViewSize().x; } }
	public float height { get { return GetViewSize().y; } }
	public UIPanel parentPanel { get { Transform p = transform.parent; return p != null ? p.GetComponentInParent<UIPanel>() : null; } }
	/// <summary>
	/// In this stub the corners always come from the clip region, while NGUI uses the camera's view
	/// when the panel does not clip.
	/// </summary>
	public Vector3[] worldCorners
	{
		get {
			Vector4 r = finalClipRegion;
			float x0 = r.x - r.z * 0.5f, y0 = r.y - r.w * 0.5f, x1 = x0 + r.z, y1 = y0 + r.w;
			return new[] { transform.TransformPoint(new Vector3(x0, y0)), transform.TransformPoint(new Vector3(x0, y1)), transform.TransformPoint(new Vector3(x1, y1)), transform.TransformPoint(new Vector3(x1, y0)) };
		}
	}

	public static int CompareFunc(UIPanel a, UIPanel b)
	{
		if (a == b) return 0;
		if (a == null) return 1;
		if (b == null) return -1;
		return a.mDepth.CompareTo(b.mDepth);
	}

	protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); list.Sort(CompareFunc); }
	protected virtual void OnDisable() { list.Remove(this); }

	public Vector2 GetViewSize() { return hasClipping ? new Vector2(mClipRange.z, mClipRange.w) : new Vector2(Screen.width, Screen.height); }
	public bool IsVisible(UIWidget w) { return w != null && w.isVisible; }
	/// <summary>
	/// This stub counts every point as visible, while NGUI tests the point against the clip region
	/// when the panel clips.
	/// </summary>
	public bool IsVisible(Vector3 worldPos) { return true; }
	public void Refresh() { if (onGeometryUpdated != null) onGeometryUpdated(); }
	public void RebuildAllDrawCalls() { }
	public void SetDirty() { }
	public void SetRect(float x, float y, float width, float height) { mClipRange = new Vector4(x, y, width, height); }
	public static UIPanel Find(Transform trans) { return trans != null ? trans.GetComponentInParent<UIPanel>() : null; }
}

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None = 0, TextureMask = 1, SoftClip = 3, ConstrainButDontClip = 4 }
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling { Flexible, Constrained, ConstrainedOnMobiles }

	public static List<UIRoot> list = new List<UIRoot>();
	public Scaling scalingStyle = Scaling.Flexible;
	public int manualWidth = 1280;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
	public bool fitWidth;
	public bool fitHeight = true;

	/// <summary>
	/// fitWidth and fitHeight are ignored here, so a constrained root always uses manualHeight;
	/// NGUI takes the screen's aspect ratio into account.
	/// </summary>
	public int activeHeight { get { return scalingStyle == Scaling.Flexible ? Mathf.Clamp(Screen.height, minimumHeight, maximumHeight) : manualHeight; } }
	public float pixelSizeAdjustment { get { return GetPixelSizeAdjustment(Screen.height); } }
	public float GetPixelSizeAdjustment(int height) { return height > 0 ? (float)activeHeight / height : 1f; }
	public static float GetPixelSizeAdjustment(GameObject go)
	{
		UIRoot root = go != null ? go.GetComponentInParent<UIRoot>() : null;
		return root != null ? root.pixelSizeAdjustment : 1f;
	}
	protected virtual void Awake() { list.Add(this); }
	protected virtual void OnDestroy() { list.Remove(this); }
}

public class UISpriteData
{
	public string name = "Sprite";
	public int x, y, width, height;
	public int borderLeft, borderRight, borderTop, borderBottom;
	public int paddingLeft, paddingRight, paddingTop, paddingBottom;
}

public class UIAtlas : MonoBehaviour
{
	[SerializeField] Material material;
	[SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();

	public UIAtlas replacement;
	public Material spriteMaterial { get { return material; } set { material = value; } }
	public Texture texture { get { return material != null ? material.mainTexture : null; } }
	public List<UISpriteData> spriteList { get { return mSprites; } set { mSprites = value ?? new List<UISpriteData>(); } }
	public UISpriteData GetSprite(string name)
	{
		// This stub ignores replacement, while NGUI looks the sprite up in the replacement atlas
		// when one is set.
		if (string.IsNullOrEmpty(name)) return null;
		return mSprites.Find(s => s.name == name);
	}
	public List<string> GetListOfSprites() { return mSprites.ConvertAll(s => s.name); }
}

/// <summary>Sizes a widget to cover the widgets under targetRoot, with padding.</summary>
public class EnvelopContent : MonoBehaviour
{
	public Transform targetRoot;
	public int padLeft;
	public int padRight;
	public int padBottom;
	public int padTop;
	public bool ignoreDisabled = true;

	void Start() { Execute(); }

	public void Execute()
	{
		UIWidget self = GetComponent<UIWidget>();
		if (self == null || targetRoot == null) return;
		bool any = false;
		float x0 = 0, y0 = 0, x1 = 0, y1 = 0;
		foreach (UIWidget w in targetRoot.GetComponentsInChildren<UIWidget>(!ignoreDisabled)) {
			if (w == self) continue;
			Vector3 p = w.transform.localPosition;
			Vector4 d = w.drawingDimensions;
			float a0 = p.x + d.x, b0 = p.y + d.y, a1 = p.x + d.z, b1 = p.y + d.w;
			if (!any) { x0 = a0; y0 = b0; x1 = a1; y1 = b1; any = true; }
			else { x0 = Mathf.Min(x0, a0); y0 = Mathf.Min(y0, b0); x1 = Mathf.Max(x1, a1); y1 = Mathf.Max(y1, b1); }
		}
		if (!any) return;
		self.SetRect(x0 - padLeft, y0 - padBottom, x1 - x0 + padLeft + padRight, y1 - y0 + padBottom + padTop);
	}
}
