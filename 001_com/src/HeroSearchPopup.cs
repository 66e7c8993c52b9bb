/*
 * Hosts the tavern's development, visitor selection and hero search tabs. Init points the
 * development tab and the info button at the tavern. GetContents shows the three tab buttons again
 * before reporting ready. PreClose lets the visitor tab prepare to close, and PostOpen shows the
 * square city guide on the first visit.
 */
using com.evlalix.network;
using UnityEngine;

/// <summary>
/// Tabs and window callbacks rely on UIWindow and ToggleHandler being on the same GameObject.
/// </summary>
[RequireComponent(typeof(UIWindow), typeof(ToggleHandler))]
public class HeroSearchPopup : PopupBase {
	public BuildingInfoBtn infoBtn;
	protected override void Init(UIWindow window) {
		tabs.GetTab<DevTab>().SetBuildingId(BuildingId.TAVERN);
		infoBtn.Init (BuildingId.TAVERN);
	}
		
	protected override void GetContents(object seed, System.Action callback) {
		tabs.GetTab<VisitorSelTab>().tabButton.gameObject.SetActive(true);
		tabs.GetTab<DevTab>().tabButton.gameObject.SetActive(true);
		tabs.GetTab<HeroSearchTab>().tabButton.gameObject.SetActive(true);
		callback();
	}
	
	protected override void SetContents() {
	}

	protected override void PreOpen() {
	}
	protected override void PreClose() {
		tabs.GetTab<VisitorSelTab>().OnCloseReady();
	}
	protected override void PostOpen() {
		ReplayDialog.OpenCityGuideForTheFirstTime(CityId.square);
	}
	
	protected override void SetContentsLazy () {
	}

	protected override void PostClose() {
	}

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	
	public static void Open(System.Action<HeroSearchPopup> callback=null) {
		PopupManager.Open<HeroSearchPopup>(null,callback);
	}
}
