/*
 * Shows a hero's growth result by comparing the before and after snapshots in GrowPopupData.
 * GetContents loads the skeleton from the before hero, hides the close button and loops the
 * victory clip. SetContents writes the stat deltas and picks the "limit" layout when Level_max
 * changed, or the "exp" layout otherwise. PostOpen starts the progress animation from the before
 * level and exp ratio to the after values. When it completes, CloseReady floats a text for each
 * stat that rose and shows obj_btn. closeKey lets only the first tap fast-forward the animation.
 */
using com.evlalix.effect;
using com.evlalix.network;
using UnityEngine;

public class GrowPopup : PopupBase {
	public HeroSkeletonView view;

	GrowPopupData data;
	public ParticleLoader partcle_success;

	public UIPanel panelBox;

	public DevProgressAnim anim;
	public UILabel labelLvMaxBefore;
	public UILabel labelLvMaxAfter;
	public UILabel labelLvMax;
	public UILabel labelExp;
	public UILabel labelMainTitle;
	public UILabel labelMainLimitTitle;
	public UILabel labelTitle, labelVit, labelInt, labelPow;

	public valvanor.scene.ObjSwitch obj_switch;
	public LabelUpEft eft_vit;
	public LabelUpEft eft_int;
	public LabelUpEft eft_pow;

	public GameObject obj_btn;
	/// <summary>
	/// This becomes true after one skip or once CloseReady has run, and then blocks further calls
	/// to anim.Skip.
	/// </summary>
	bool closeKey = false;

	protected override void Init(UIWindow window) {
		window.AddCallback("block_close", OnSkip);
		UIPanel panel = GetComponentInParent<UIPanel> ();
		// Sorting the box two above the parent panel draws it over the popup body.
		panelBox.sortingOrder = panel.sortingOrder + 2;
	}

	protected override void PreOpen() {
		// These handlers are added here and removed in PostClose, so reopening the popup does not
		// stack duplicate subscriptions.
		view.clickCallback += OnSkip;
		view.doubleClickCallback += OnSkip;
		closeKey = false;
		obj_btn.SetActiveEx (false);
		eft_vit.Init ();
		eft_int.Init ();
		eft_pow.Init ();
	}
	protected override void PostOpen() {
		BeginAnim();

		if (data.is_advanced) {
			partcle_success.gameObject.SetActiveEx(true);
		}
	}
	protected override void PreClose() {
		
	}
	protected override void PostClose() {
		view.clickCallback -= OnSkip;
		view.doubleClickCallback -= OnSkip;
	}

	protected override void GetContents(object seed, System.Action callback) {
		data = seed as GrowPopupData;

		window.GetButton(ButtonId.CLOSE).SetActiveEx (false);
		view.Load(data.before, false, delegate(HeroSkeleton skel) {
			view.PlayClip((string)(EnumClass<AnimId>)AnimId.VICTORY, true, null);
			callback();
		});
	}

	protected override void SetContents() {
		// Each label shows after minus before. For example, Lds going from 10 to 13 shows "+ 3";
		// an unchanged stat shows "+ 0".
		labelVit.SetText("+ {0}", data.after.Lds - data.before.Lds);
		labelInt.SetText("+ {0}", data.after.Intel - data.before.Intel);
		labelPow.SetText("+ {0}", data.after.Pow - data.before.Pow);
		labelExp.SetText("+ {0}", data.add_exp);
		// A changed level cap switches to the limit layout, which shows the old cap in yellow and
		// the new cap in green.
		if(data.before.Level_max != data.after.Level_max)
		{
			labelTitle.SetText(Message.Get("2917"));
			labelMainLimitTitle.SetText(Message.Get("2916"));
			obj_switch.Set("limit");
			labelLvMaxBefore.SetText("MAX [DFDB31]{0} {1}[-]",Message.Get("LEVEL"),data.before.Level_max);
			labelLvMaxAfter.SetText("MAX [6DDC2B]{0} {1}[-]",Message.Get("LEVEL"),data.after.Level_max);
		}
		else{
			labelTitle.SetText(Message.Get("2915"));
			labelMainTitle.SetText(Message.Get("2915"));
			obj_switch.Set("exp");
			labelLvMax.SetText("/ {0}", data.before.Level_max);
		}
	}

	void BeginAnim() {
		Singleton<AudioTable>.Instance.Play("GrowPopup.begin");
		// CloseReady is the completion callback, so stat effects and the button appear only after
		// the bar has moved from the before level and ratio to the after level and ratio.
		anim.Begin(new DevProgressData(data.before.Level,data.after.Level,data.before.GetExpRatio(),data.after.GetExpRatio()), CloseReady);
	}

	protected override void SetContentsLazy () {
		
	}
	void OnSkip() {
		if (Window.Status != UIPanelStatus.Showing) {
			return;
		}
		if (!closeKey) {
			anim.Skip ();
			closeKey = true;
		} else { } 
	}

	void CloseReady() {
		// Only positive gains get a floating text. For example, Pow going from 5 to 5 shows
		// nothing.
		if ((data.after.Lds - data.before.Lds) > 0) {
			eft_vit.Add ("VIT +" + (data.after.Lds - data.before.Lds));
			eft_vit.Play (false, null);
		}
		if ((data.after.Intel - data.before.Intel) > 0) {
			eft_int.Add ("INT +" + (data.after.Intel - data.before.Intel));
			eft_int.Play (false, null);
		}
		if ((data.after.Pow - data.before.Pow) > 0) {
			eft_pow.Add ("POW +" + (data.after.Pow - data.before.Pow));
			eft_pow.Play (false, null);
		}
		OpenCompleteEnd ();
		closeKey = true;
	}

	void OpenCompleteEnd () {
		obj_btn.SetActiveEx (true);
	}

	public static void Open(GrowPopupData data, System.Action callback=null) {
		PopupManager.Open<GrowPopup>(data, delegate(GrowPopup p) {
			callback.Call();
		});
	}
	public override PopupLayer GetLayer() {
		return PopupLayer.PRIORITY2;
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
}

/// <summary>
/// A plain carrier of the two hero snapshots and the gain values that GrowPopup compares.
/// </summary>
public class GrowPopupData {
	public MsgHero before;
	public MsgHero after;
	public int add_exp;
	public int level_max_up;

	public bool is_advanced;

	public GrowPopupData(MsgHero before, MsgHero after, int add_exp, int level_max_up, bool is_advanced) {
		this.before = before;
		this.after = after;
		this.add_exp = add_exp;
		this.level_max_up = level_max_up;
		this.is_advanced = is_advanced;
	}
}
