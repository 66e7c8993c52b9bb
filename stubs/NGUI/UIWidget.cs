// Stand-in for NGUI's widgets (UIRect, UIWidget, UIBasicSprite, UISprite, UITexture, UILabel): they hold the
// state the code sets and reads (colour, alpha, depth, size, anchors, sprite name, texture, text); nothing is
// drawn, so sizes stay what was set.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;
		public UIRect rect;
		public Camera targetCam;
		public AnchorPoint() { }
		public AnchorPoint(float relative) { this.relative = relative; }
		public void Set(float relative, float absolute) { this.relative = relative; this.absolute = Mathf.FloorToInt(absolute + 0.5f); }
		public void Set(Transform target, float relative, float absolute) { this.target = target; Set(relative, absolute); }
		/// <summary>
		/// This stub sets only relative and picks by the signed values, so 2, -5, 7 gives 0.5; NGUI
		/// compares magnitudes, picks 0 there, and also stores that value as absolute.
		/// </summary>
		public void SetToNearest(float abs0, float abs1, float abs2) { relative = abs1 <= abs0 && abs1 <= abs2 ? 0.5f : abs0 <= abs2 ? 0f : 1f; }
	}

	public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint();
	public AnchorPoint topAnchor = new AnchorPoint(1f);
	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform cachedTransform { get { return transform; } }
	public abstract float alpha { get; set; }
	public virtual float finalAlpha { get { return alpha; } }
	public bool isAnchored { get { return leftAnchor.target || rightAnchor.target || bottomAnchor.target || topAnchor.target; } }

	public void ResetAnchors()
	{
		foreach (AnchorPoint a in new[] { leftAnchor, rightAnchor, bottomAnchor, topAnchor }) a.rect = a.target != null ? a.target.GetComponent<UIRect>() : null;
	}
	public void ResetAndUpdateAnchors() { ResetAnchors(); UpdateAnchors(); }
	public virtual void UpdateAnchors() { }
	public void SetAnchor(Transform t) { leftAnchor.target = rightAnchor.target = bottomAnchor.target = topAnchor.target = t; ResetAnchors(); }
	public void SetAnchor(GameObject go) { SetAnchor(go != null ? go.transform : null); }
	public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
	{
		SetAnchor(go);
		leftAnchor.Set(0f, left); bottomAnchor.Set(0f, bottom); rightAnchor.Set(1f, right); topAnchor.Set(1f, top);
	}
	public virtual void Invalidate(bool includeChildren) { }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }
	public delegate void OnDimensionsChanged();
	public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols);

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth;
	protected Material mMat;

	public OnDimensionsChanged onChange;
	public OnPostFillCallback onPostFill;
	public bool autoResizeBoxCollider;
	public bool hideIfOffScreen;
	public AspectRatioSource keepAspectRatio;
	public float aspectRatio = 1f;
	public UIPanel panel;
	public bool fillGeometry = true;

	public Color color { get { return mColor; } set { if (mColor != value) { mColor = value; MarkAsChanged(); } } }
	public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public override float finalAlpha { get { return mColor.a * (panel != null ? panel.alpha : 1f); } }
	public bool isVisible { get { return enabled && gameObject.activeInHierarchy && finalAlpha > 0.001f; } }
	public bool hasVertices { get { return false; } }
	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
	public Pivot rawPivot { get { return mPivot; } set { mPivot = value; } }
	public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }
	public virtual int depth { get { return mDepth; } set { mDepth = value; } }
	public int raycastDepth { get { return mDepth; } }
	/// <summary>
	/// Any value is stored here; NGUI raises it to minWidth, skips it when keepAspectRatio is
	/// BasedOnHeight and keeps the aspect ratio in SetDimensions.
	/// </summary>
	public virtual int width { get { return mWidth; } set { SetDimensions(value, mHeight); } }
	public virtual int height { get { return mHeight; } set { SetDimensions(mWidth, value); } }
	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }
	public virtual int minWidth { get { return 2; } }
	public virtual int minHeight { get { return 2; } }
	public virtual Material material { get { return mMat; } set { mMat = value; } }
	public virtual Texture mainTexture { get { return mMat != null ? mMat.mainTexture : null; } set { } }
	public virtual Shader shader { get { return mMat != null ? mMat.shader : null; } set { } }
	public virtual Vector4 drawingDimensions { get { Vector2 o = pivotOffset; float x0 = -o.x * mWidth, y0 = -o.y * mHeight; return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight); } }
	public virtual Vector4 border { get { return Vector4.zero; } set { } }

	public Vector3[] localCorners
	{
		get {
			Vector4 d = drawingDimensions;
			return new[] { new Vector3(d.x, d.y), new Vector3(d.x, d.w), new Vector3(d.z, d.w), new Vector3(d.z, d.y) };
		}
	}
	public Vector3[] worldCorners
	{
		get {
			Vector3[] c = localCorners;
			for (int i = 0; i < 4; i++) c[i] = transform.TransformPoint(c[i]);
			return c;
		}
	}

	public void SetDimensions(int w, int h)
	{
		if (mWidth == w && mHeight == h) return;
		mWidth = w; mHeight = h;
		if (onChange != null) onChange();
		if (autoResizeBoxCollider) ResizeCollider();
	}
	public void SetRect(float x, float y, float width, float height)
	{
		Vector2 o = pivotOffset;
		transform.localPosition = new Vector3(x + o.x * width, y + o.y * height, transform.localPosition.z);
		SetDimensions(Mathf.RoundToInt(width), Mathf.RoundToInt(height));
	}
	public void ResizeCollider() { }
	public virtual void MarkAsChanged() { }
	public void RemoveFromPanel() { panel = null; }
	public virtual void MakePixelPerfect() { }
	public void CheckLayer() { }
	/// <summary>
	/// Always centred on the origin here, whatever the pivot; NGUI encloses the corners, so a
	/// bottom-left pivot gives a box from 0,0 to width,height.
	/// </summary>
	public Bounds CalculateBounds() { return new Bounds(Vector3.zero, new Vector3(mWidth, mHeight, 0f)); }
	/// <summary>
	/// NGUI returns the midpoints of the four edges in relativeTo's space; this stub ignores
	/// relativeTo and returns the world corners.
	/// </summary>
	public virtual Vector3[] GetSides(Transform relativeTo) { return worldCorners; }
}

public abstract class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
	public enum AdvancedType { Invisible, Sliced, Tiled }
	public enum Flip { Nothing, Horizontally, Vertically, Both }

	[SerializeField] protected Type mType = Type.Simple;
	[SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
	[SerializeField] protected float mFillAmount = 1f;
	[SerializeField] protected bool mInvert;
	[SerializeField] protected Flip mFlip = Flip.Nothing;
	public AdvancedType centerType = AdvancedType.Sliced;

	public virtual Type type { get { return mType; } set { mType = value; } }
	public Flip flip { get { return mFlip; } set { mFlip = value; } }
	public FillDirection fillDirection { get { return mFillDirection; } set { mFillDirection = value; } }
	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
	public bool invert { get { return mInvert; } set { mInvert = value; } }
}

public class UISprite : UIBasicSprite
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
	public bool isValid { get { return GetAtlasSprite() != null; } }
	public override Material material { get { return mAtlas != null ? mAtlas.spriteMaterial : mMat; } set { mMat = value; } }
	public UISpriteData GetAtlasSprite() { return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null; }
	/// <summary>
	/// NGUI also counts the sprite's padding and the atlas pixel size and resizes more types; here
	/// only a Simple sprite takes its bare atlas size.
	/// </summary>
	public override void MakePixelPerfect()
	{
		UISpriteData sp = GetAtlasSprite();
		if (sp != null && type == Type.Simple) SetDimensions(sp.width, sp.height);
	}
}

public class UI2DSprite : UIBasicSprite
{
	public Sprite sprite2D;
	public Sprite nextSprite;
}

public class UITexture : UIBasicSprite
{
	[SerializeField] Texture mTexture;
	[SerializeField] Shader mShader;
	[SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);

	public override Texture mainTexture { get { return mTexture != null ? mTexture : mMat != null ? mMat.mainTexture : null; } set { mTexture = value; } }
	public override Shader shader { get { return mShader != null ? mShader : mMat != null ? mMat.shader : null; } set { mShader = value; } }
	public Rect uvRect { get { return mRect; } set { mRect = value; } }
	public override void MakePixelPerfect()
	{
		if (mTexture != null) SetDimensions(mTexture.width, mTexture.height);
	}
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeHeight, ResizeFreely }
	public enum Crispness { Never, OnDesktop, Always }

	[SerializeField] string mText = "";
	[SerializeField] int mFontSize = 16;
	[SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;

	public Font trueTypeFont;
	public UIFont bitmapFont;
	public bool supportEncoding = true;
	public NGUIText.SymbolStyle symbolStyle = NGUIText.SymbolStyle.Normal;
	public Effect effectStyle;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = Vector2.one;
	public bool applyGradient;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
	public int spacingX;
	public int spacingY;
	public bool useFloatSpacing;
	public float floatSpacingX;
	public float floatSpacingY;
	public int maxLineCount;
	public bool multiLine = true;
	public FontStyle fontStyle;

	public virtual string text
	{
		get { return mText; }
		set {
			string v = value ?? "";
			if (mText == v) return;
			mText = v;
			// NGUI measures glyphs; this stub counts each character as half the font size wide and
			// wraps at width*2/fontSize characters, so "Hello" at 16 with ResizeFreely becomes 40
			// by 16.
			if (mOverflow == Overflow.ResizeFreely) SetDimensions(Mathf.Max(2, printedWidth(v)), Mathf.Max(2, mFontSize * LineCount(v)));
			else if (mOverflow == Overflow.ResizeHeight) SetDimensions(mWidth, Mathf.Max(2, mFontSize * LineCount(v)));
		}
	}
	int printedWidth(string v)
	{
		int w = 0;
		foreach (string line in NGUIText.StripSymbols(v).Split('\n')) w = Mathf.Max(w, line.Length * mFontSize / 2);
		return w;
	}
	int LineCount(string v)
	{
		int perLine = Mathf.Max(1, mWidth * 2 / Mathf.Max(1, mFontSize));
		int n = 0;
		foreach (string line in NGUIText.StripSymbols(v).Split('\n')) n += Mathf.Max(1, (line.Length + perLine - 1) / perLine);
		return n;
	}
	public int fontSize { get { return mFontSize; } set { mFontSize = Mathf.Clamp(value, 0, 256); } }
	public int defaultFontSize { get { return mFontSize; } }
	public NGUIText.Alignment alignment { get { return mAlignment; } set { mAlignment = value; } }
	public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; } }
	public string processedText { get { return mText; } }
	public Vector2 printedSize { get { return new Vector2(printedWidth(mText), mFontSize * LineCount(mText)); } }
	public void ProcessText() { }
	public void UpdateNGUIText() { }
	public void AssumeNaturalSize() { SetDimensions(Mathf.Max(2, printedWidth(mText)), Mathf.Max(2, mFontSize * LineCount(mText))); }
	/// <summary>
	/// Always returns true with the text unchanged here; NGUI wraps it to the label's size and
	/// returns false when it does not all fit.
	/// </summary>
	public bool Wrap(string text, out string final) { final = text; return true; }
	public override void MakePixelPerfect() { AssumeNaturalSize(); }
}

public class UIFont : MonoBehaviour
{
	public UIAtlas atlas;
	public int defaultSize = 16;
}
