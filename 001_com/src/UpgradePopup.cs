/*
 * Shows the outcome of a unit upgrade. OpenComplete wraps the unit and a success flag as the seed,
 * and GetContents keeps it. SetContents draws the unit icon, picks the title, name stamp and
 * effect tint by outcome, and plays the completion animation if one is assigned.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class UpgradePopup : PopupBase
{
	UpgradePopupData data;
	public Animation completeAnim;
	public UILabel labelTitle;
	public UITexture texEffect;
	public HeroUnitCell unit_icon;
	public UILabel labelDesc_stamp;
	public com.evlalix.effect.ParticleLoader particle;

	protected override void Init(UIWindow window)
	{
	}

	protected override void PreOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void PlayAudio()
	{
	}

	protected override void GetContents(object seed, System.Action callback)
	{
		this.data = seed as UpgradePopupData;

		callback();
	}

	protected override void SetContents()
	{
		MsgUnit unit = data.obj;

		// A unit with exactly one Level_info entry gets -1 instead of its level; with three
		// entries the icon gets unit.Level.
		unit_icon.Init(unit, unit.Level_info.GetCount() == 1 ? -1 : unit.Level);

		// Failure shows message "1933", no name and a black tint; success shows "1932", the unit's
		// name and a white tint.
		if (!data.is_success)
		{
			labelTitle.SetText("{0}!!", Message.Get("1933"));
			labelDesc_stamp.SetText(string.Empty);
			texEffect.color = Color.black;
		}
		else
		{
			labelTitle.SetText("{0}!!", Message.Get("1932"));
			labelDesc_stamp.SetText(unit.Name);
			texEffect.color = Color.white;
		}

		if (completeAnim != null)
		{
			completeAnim.PlayEx((s) => { });
		}

		this.PlayAudio();
	}

	void InvokeClose(int value)
	{
		// Close is called by name after value seconds, so renaming it would break this call
		// without a compile error.
		Invoke("Close", value);
	}

	public override PopupLayer GetLayer()
	{
		return PopupLayer.PRIORITY1;
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void OpenComplete(MsgUnit obj, bool is_success, System.Action<UpgradePopup> callback = null)
	{
		UpgradePopupData param = new UpgradePopupData(obj, is_success);
		PopupManager.Open<UpgradePopup>(param, callback);
	}
}

public class UpgradePopupData
{
	public MsgUnit obj;
	public bool is_success;
	public UpgradePopupData(MsgUnit obj, bool is_success)
	{
		this.obj = obj;
		this.is_success = is_success;
	}
}
