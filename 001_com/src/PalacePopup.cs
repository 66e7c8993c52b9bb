/*
 * Palace building popup. It sets its top menu entry from the palace building data, shows the
 * building name, and starts a CityScene.CheckIAM coroutine. After opening it triggers the palace
 * city guide, and the info button opens a help popup.
 */
using System;
using com.evlalix.network;
using valvanor;
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class PalacePopup : PopupBase
{
	public BuildingInfoBtn infoBtn;
	public UILabel labelName;

	protected override void Init(UIWindow window)
	{
		infoBtn.SetCallBack(this.OnInfoBtn);
	}

	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() { 
		ReplayDialog.OpenCityGuideForTheFirstTime(CityId.palace);
	}

	protected override void SetContentsLazy() {}
	protected override void PostClose() { }

	protected override void GetContents(object seed, Action callback)
	{
		MsgBuilding info = Net.Instance.GetBuilding(BuildingId.PALACE);
		// The top menu uses the building's name, a city tab title, and keys for tooltip and help.
		this.top_info = new TopMenuInfo(info.Name, Message.Get("CITY_TAB_1"), "tooltip_palace", "palace_help");
		callback();
	}

	protected override void SetContents()
	{
		this.labelName.SetText(BuildingId.PALACE.GetBuildingName());

		// The coroutine is started on this popup with 0, 60*60 (3600) and "hq", so it runs only
		// while this component is active.
		StartCoroutine(CityScene.CheckIAM(0, 60*60, "hq", this));//3600
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
		
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.DEV ;
	}

	public static void Open(Action<PalacePopup> callback = null)
	{
		PopupManager.Open<PalacePopup>(callback:callback);
	}

	public void OnInfoBtn()
	{
		HelpPopup.Open(null, Message.Get("5412"));
	}
}
