// Stand-in for NGUI's interactive widgets (buttons, toggles, input, progress bars, sliders, scroll bars,
// popup lists, event triggers, drag and drop): they keep their value and state and fire their EventDelegate
// lists. Input reaches them as the messages NGUI's UICamera sends (OnClick, OnPress, OnDrag...), so a test
// clicks a button with gameObject.SendMessage("OnClick").
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	public Color disabledColor = Color.grey;
	public float duration = 0.2f;
	[NonSerialized] protected State mState = State.Normal;
	[NonSerialized] protected Color mDefaultColor = Color.white;
	[NonSerialized] protected bool mInitDone;

	public State state { get { return mState; } set { SetState(value, false); } }
	public Color defaultColor { get { return mDefaultColor; } set { mDefaultColor = value; } }
	public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

	/// <summary>NGUI tweens the button's own object when no tweenTarget is set.</summary>
	protected virtual void Awake() { if (tweenTarget == null) tweenTarget = gameObject; }
	public void ResetDefaultColor() { UpdateColor(true); }
	public virtual void SetState(State state, bool instant) { mState = state; UpdateColor(instant); }
	/// <summary>
	/// This stub sets the colour at once and ignores both instant and duration, while NGUI tweens
	/// the colour over duration unless instant is true.
	/// </summary>
	public void UpdateColor(bool instant)
	{
		UIWidget w = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget>();
		if (w == null) return;
		switch (mState) {
			case State.Hover: w.color = hover; break;
			case State.Pressed: w.color = pressed; break;
			case State.Disabled: w.color = disabledColor; break;
			default: w.color = mDefaultColor; break;
		}
	}
	protected virtual void OnPress(bool isPressed) { if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal, false); }
	protected virtual void OnHover(bool isOver) { if (isEnabled) SetState(isOver ? State.Hover : State.Normal, false); }
}

public class UIButton : UIButtonColor
{
	public static UIButton current;

	public bool dragHighlight;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	public Sprite hoverSprite2D;
	public Sprite pressedSprite2D;
	public Sprite disabledSprite2D;
	public bool pixelSnap;
	public List<EventDelegate> onClick = new List<EventDelegate>();
	[NonSerialized] string mNormalSprite;

	public override bool isEnabled
	{
		get {
			if (!enabled) return false;
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
		set {
			if (isEnabled == value) return;
			Collider c = GetComponent<Collider>();
			if (c != null) c.enabled = value; else enabled = value;
			SetState(value ? State.Normal : State.Disabled, false);
		}
	}

	public string normalSprite
	{
		get { if (mNormalSprite == null) { UISprite sp = GetComponent<UISprite>(); if (sp != null) mNormalSprite = sp.spriteName; } return mNormalSprite; }
		set { mNormalSprite = value; UISprite sp = GetComponent<UISprite>(); if (sp != null && mState == State.Normal) sp.spriteName = value; }
	}

	public override void SetState(State state, bool instant)
	{
		base.SetState(state, instant);
		UISprite sp = GetComponent<UISprite>();
		if (sp == null) return;
		string name = state == State.Hover ? hoverSprite : state == State.Pressed ? pressedSprite : state == State.Disabled ? disabledSprite : null;
		sp.spriteName = string.IsNullOrEmpty(name) ? normalSprite : name;
	}

	/// <summary>The click NGUI delivers: runs onClick with current set to this button.</summary>
	protected virtual void OnClick()
	{
		if (current != null || !isEnabled) return;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = null; }
	}
}

public class UIToggle : UIWidgetContainer
{
	public static List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;

	public int group;
	public UIWidget activeSprite;
	public bool invertSpriteState;
	public Animation activeAnimation;
	public bool startsActive;
	public bool instantTween;
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[NonSerialized] bool mIsActive = true;
	[NonSerialized] bool mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set { if (!mStarted) startsActive = value; else if (group == 0 || value || optionCanBeNone || !mIsActive) Set(value); }
	}
	public bool isColliderEnabled { get { Collider c = GetComponent<Collider>(); return c == null || c.enabled; } }

	public static UIToggle GetActiveToggle(int group)
	{
		foreach (UIToggle t in list) if (t != null && t.group == group && t.mIsActive) return t;
		return null;
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }
	void Start()
	{
		if (mStarted) return;
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive, false);
	}
	void OnClick() { if (enabled && isColliderEnabled) value = !value; }

	public void Set(bool state, bool notify = true)
	{
		if (!mStarted) { startsActive = state; mIsActive = state; return; }
		if (mIsActive == state) return;
		if (group != 0 && state) {
			foreach (UIToggle t in list.ToArray()) if (t != this && t != null && t.group == group) t.Set(false);
		}
		mIsActive = state;
		// Here the sprite's alpha jumps straight to its new value, and activeAnimation and
		// instantTween are ignored; NGUI tweens the alpha unless instantTween is set, and it also
		// plays activeAnimation.
		if (activeSprite != null) activeSprite.alpha = (state != invertSpriteState) ? 1f : 0f;
		if (notify && current == null) {
			UIToggle prev = current;
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = prev; }
		}
	}
}

public class UIInput : UIWidgetContainer
{
	public enum InputType { Standard, AutoCorrect, Password }
	public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename }
	public enum KeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }
	public enum OnReturnKey { Default, Submit, NewLine }
	public delegate char OnValidate(string text, int charIndex, char addedChar);

	public static UIInput current;
	public static UIInput selection;

	public UILabel label;
	public InputType inputType;
	public OnReturnKey onReturnKey;
	public KeyboardType keyboardType;
	public bool hideInput;
	public Validation validation;
	public int characterLimit;
	public string savedAs;
	public Color activeTextColor = Color.white;
	public Color caretColor = Color.white;
	public Color selectionColor = new Color(1f, 0.875f, 0.55f, 0.5f);
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public OnValidate onValidate;
	[SerializeField] string mValue = "";
	[NonSerialized] string mDefaultText = "";

	public string defaultText { get { return mDefaultText; } set { mDefaultText = value ?? ""; if (label != null && string.IsNullOrEmpty(mValue)) label.text = mDefaultText; } }
	public bool isSelected { get { return selection == this; } set { if (!value) { if (selection == this) selection = null; } else selection = this; } }
	public string text { get { return value; } set { this.value = value; } }

	public string value
	{
		get { return mValue; }
		set {
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			if (mValue == v) return;
			mValue = v;
			if (label != null) label.text = string.IsNullOrEmpty(v) ? mDefaultText : (inputType == InputType.Password ? new string('*', v.Length) : v);
			if (current == null) {
				current = this;
				try { EventDelegate.Execute(onChange); }
				finally { current = null; }
			}
		}
	}

	public void Submit()
	{
		if (current != null) return;
		current = this;
		try { EventDelegate.Execute(onSubmit); }
		finally { current = null; }
	}
	public void RemoveFocus() { isSelected = false; }
	/// <summary>
	/// Both methods do nothing in this stub, while NGUI writes the value to PlayerPrefs and reads
	/// it back under savedAs when that key is set.
	/// </summary>
	public void SaveValue() { }
	public void LoadValue() { }
	protected virtual void OnSelect(bool isSelected) { this.isSelected = isSelected; }
}

public class UIProgressBar : UIWidgetContainer
{
	public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
	public delegate void OnDragFinished();

	public static UIProgressBar current;

	public UIWidget foregroundWidget;
	public UIWidget backgroundWidget;
	public Transform thumb;
	public FillDirection fillDirection = FillDirection.LeftToRight;
	public int numberOfSteps;
	public OnDragFinished onDragFinished;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] protected float mValue = 1f;

	public virtual float value
	{
		get { return numberOfSteps > 1 ? Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1) : mValue; }
		set { Set(value, true); }
	}
	public float alpha
	{
		get { return foregroundWidget != null ? foregroundWidget.alpha : backgroundWidget != null ? backgroundWidget.alpha : 1f; }
		set { if (foregroundWidget != null) foregroundWidget.alpha = value; if (backgroundWidget != null) backgroundWidget.alpha = value; }
	}

	protected void Set(float input, bool notify)
	{
		float v = Mathf.Clamp01(input);
		if (mValue == v) return;
		mValue = v;
		ForceUpdate();
		if (notify && current == null && EventDelegate.IsValid(onChange)) {
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = null; }
		}
	}

	/// <summary>
	/// Only a Filled foreground sprite follows the value here, while NGUI also resizes other kinds
	/// of foreground widget and moves the thumb.
	/// </summary>
	public virtual void ForceUpdate()
	{
		UIBasicSprite sp = foregroundWidget as UIBasicSprite;
		if (sp != null && sp.type == UIBasicSprite.Type.Filled) sp.fillAmount = value;
	}
}

public class UISlider : UIProgressBar
{
	public float sliderValue { get { return value; } set { this.value = value; } }
}

public class UIScrollBar : UISlider
{
	[SerializeField] protected float mSize = 1f;
	public float barSize { get { return mSize; } set { mSize = Mathf.Clamp01(value); } }
	public float scrollValue { get { return value; } set { this.value = value; } }
}

public class UIPopupList : UIWidgetContainer
{
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public List<object> itemData = new List<object>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] string mSelectedItem;

	public bool isOpen { get; private set; }
	public object data { get { int i = items.IndexOf(mSelectedItem); return i >= 0 && i < itemData.Count ? itemData[i] : null; } }
	public string value
	{
		get { return mSelectedItem; }
		set {
			if (mSelectedItem == value) return;
			mSelectedItem = value;
			if (current == null) {
				current = this;
				try { EventDelegate.Execute(onChange); }
				finally { current = null; }
			}
		}
	}
	public void Clear() { items.Clear(); itemData.Clear(); }
	public void AddItem(string text) { items.Add(text); itemData.Add(null); }
	public void AddItem(string text, object data) { items.Add(text); itemData.Add(data); }
	public void RemoveItem(string text) { int i = items.IndexOf(text); if (i >= 0) { items.RemoveAt(i); itemData.RemoveAt(i); } }
	public void Close() { isOpen = false; }
	/// <summary>
	/// A click only flips isOpen in this stub, while NGUI builds and shows the drop-down list of
	/// items.
	/// </summary>
	void OnClick() { isOpen = !isOpen; }
}

/// <summary>Fires its lists on the messages it receives.</summary>
public class UIEventTrigger : MonoBehaviour
{
	public static UIEventTrigger current;

	public List<EventDelegate> onHoverOver = new List<EventDelegate>();
	public List<EventDelegate> onHoverOut = new List<EventDelegate>();
	public List<EventDelegate> onPress = new List<EventDelegate>();
	public List<EventDelegate> onRelease = new List<EventDelegate>();
	public List<EventDelegate> onSelect = new List<EventDelegate>();
	public List<EventDelegate> onDeselect = new List<EventDelegate>();
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public List<EventDelegate> onDoubleClick = new List<EventDelegate>();
	public List<EventDelegate> onDragStart = new List<EventDelegate>();
	public List<EventDelegate> onDragEnd = new List<EventDelegate>();
	public List<EventDelegate> onDragOver = new List<EventDelegate>();
	public List<EventDelegate> onDragOut = new List<EventDelegate>();
	public List<EventDelegate> onDrag = new List<EventDelegate>();

	void Fire(List<EventDelegate> list)
	{
		if (current != null || !enabled) return;
		current = this;
		try { EventDelegate.Execute(list); }
		finally { current = null; }
	}
	void OnHover(bool isOver) { Fire(isOver ? onHoverOver : onHoverOut); }
	void OnPress(bool pressed) { Fire(pressed ? onPress : onRelease); }
	void OnSelect(bool selected) { Fire(selected ? onSelect : onDeselect); }
	void OnClick() { Fire(onClick); }
	void OnDoubleClick() { Fire(onDoubleClick); }
	void OnDragStart() { Fire(onDragStart); }
	void OnDragEnd() { Fire(onDragEnd); }
	void OnDragOver(GameObject go) { Fire(onDragOver); }
	void OnDragOut(GameObject go) { Fire(onDragOut); }
	void OnDrag(Vector2 delta) { Fire(onDrag); }
}

/// <summary>Passes the messages it receives on to a target object.</summary>
public class UIForwardEvents : MonoBehaviour
{
	public GameObject target;
	public bool onHover, onPress, onClick, onDoubleClick, onSelect, onDrag, onDrop, onSubmit, onScroll;

	void Forward(bool on, string message, object arg)
	{
		if (on && target != null) target.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
	}
	void OnHover(bool isOver) { Forward(onHover, "OnHover", isOver); }
	void OnPress(bool pressed) { Forward(onPress, "OnPress", pressed); }
	void OnClick() { Forward(onClick, "OnClick", null); }
	void OnDoubleClick() { Forward(onDoubleClick, "OnDoubleClick", null); }
	void OnSelect(bool selected) { Forward(onSelect, "OnSelect", selected); }
	void OnDrag(Vector2 delta) { Forward(onDrag, "OnDrag", delta); }
	void OnDrop(GameObject go) { Forward(onDrop, "OnDrop", go); }
	void OnSubmit() { Forward(onSubmit, "OnSubmit", null); }
	void OnScroll(float delta) { Forward(onScroll, "OnScroll", delta); }
}

/// <summary>An item that is picked up on a drag and dropped on whatever is under the touch.</summary>
public class UIDragDropItem : MonoBehaviour
{
	public enum Restriction { None, Horizontal, Vertical, PressAndHold }

	public Restriction restriction = Restriction.None;
	public bool cloneOnDrag;
	public bool interactable = true;
	public float pressAndHoldDelay = 1f;
	[NonSerialized] protected Transform mTrans;
	[NonSerialized] protected Transform mParent;
	[NonSerialized] protected bool mDragging;

	protected virtual void Awake() { mTrans = transform; }
	protected virtual void Start() { }
	/// <summary>
	/// This stub ignores restriction and pressAndHoldDelay, so every drag starts; NGUI first checks
	/// the drag direction or the hold time.
	/// </summary>
	protected virtual void OnDragStart() { if (interactable && enabled) StartDragging(); }
	public virtual void StartDragging()
	{
		if (mDragging) return;
		mDragging = true;
		mParent = mTrans.parent;
		OnDragDropStart();
	}
	protected virtual void OnDrag(Vector2 delta) { if (mDragging) OnDragDropMove(delta); }
	protected virtual void OnDragEnd()
	{
		if (!mDragging) return;
		mDragging = false;
		OnDragDropRelease(UICamera.hoveredObject);
	}
	protected virtual void OnDragDropStart() { }
	protected virtual void OnDragDropMove(Vector2 delta) { mTrans.localPosition += new Vector3(delta.x, delta.y, 0f); }
	protected virtual void OnDragDropRelease(GameObject surface)
	{
		// Here the item always goes back to its old parent, while NGUI moves it under a
		// UIDragDropContainer found on the surface when there is one.
		if (!cloneOnDrag) { mTrans.parent = mParent; }
		else Destroy(gameObject);
		OnDragDropEnd();
	}
	protected virtual void OnDragDropEnd() { }
}
