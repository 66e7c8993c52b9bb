/*
 * Confirmation popup for appeasing a prisoner. It takes the prisoner and the artifact item from a
 * PrisonAppeasePopupData seed, shows the artifact and food needed against what is held, and
 * enables OK only when both are covered. OK sends the appease request, shows the server's message
 * and closes the popup. PrisonAppeasePopupData just pairs the two values for the seed.
 */
using System;
using UnityEngine;
using com.evlalix.network;
using valvanor;
using valvanor.ngui;

[RequireComponent(typeof (UIWindow))]
public class PrisonAppeasePopup : PopupBase
{
	private const string OK_BUTTON = "ok_btn";
	private const string CANCEL_BUTTON = "cancel_btn";

	public UILabel requireValuable;
	public UILabel heldValuable;
	public UILabel requireCost;

	public UILabel itemName;
	public TexLoader item;

	private MsgPrisoner prisoner;
	private MsgItem artifact;

	protected override void Init(UIWindow window)
	{
		window.AddCallback(OK_BUTTON, () => OnAppease ());
		window.AddCallback(CANCEL_BUTTON, () => Close());
	}

	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}

	protected override void SetContentsLazy() {}

	protected override void GetContents(object seed, Action callback)
	{
		// The seed must be a PrisonAppeasePopupData. Any other seed leaves data null and the next
		// line throws.
		var data = seed as PrisonAppeasePopupData;
		this.prisoner = data.prisoner;
		this.artifact = data.artifact;
		callback.Call();
	}

	protected override void SetContents()
	{
		this.requireValuable.SetText(prisoner.Extension_need_artifact.ToString());
		this.heldValuable.SetResource(prisoner.Extension_need_artifact, artifact.Count);
		this.requireCost.SetRequirement(prisoner.Extension_need_cost, Net.Instance.GetLord().Food);

		this.itemName.SetText("{0}", artifact.Name);
		this.item.SetConsumeIcon(this.artifact);

		// OK is enabled only if the artifact count is at least Extension_need_artifact and the
		// lord's food is at least Extension_need_cost. For example, needing 3 artifacts while
		// holding 2 disables it whatever the food is.
		Window.GetButton(OK_BUTTON).isEnabled = !(prisoner.Extension_need_artifact > artifact.Count || Net.Instance.GetLord().Food < prisoner.Extension_need_cost);
	}

	protected override void PostClose() {}

	public static void Open(PrisonAppeasePopupData data, Action<PrisonAppeasePopup> callback = null)
	{
		PopupManager.Open<PrisonAppeasePopup>(data, callback);
	}

	void OnAppease ()
	{
		// Sent with the prisoner's hero id. The popup closes only from the success callback.
		Net.Instance.AppeasePrisoner (this.prisoner.Hero.Id, res =>
		{
			Notice.ShowRawText (res.Message);
			Close ();
		});
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{ 
	}
}

public class PrisonAppeasePopupData
{
	public MsgPrisoner prisoner;
	public MsgItem artifact;

	public PrisonAppeasePopupData(MsgPrisoner prisoner, MsgItem artifact)
	{
		this.prisoner = prisoner;
		this.artifact = artifact;
	}
}
