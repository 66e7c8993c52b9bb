/*
 * Popup that hosts the research tab: it tells tab 0 which research type to list, shows the lord's
 * gold and food, and refreshes on "lord.changed". The seed given to PopupManager.Open, for example
 * by ResearchTab.Open, picks the type, and a null or non-ResearchType seed falls back to BATTLE.
 */
using System;
using com.evlalix.network;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class ResearchPopup : PopupBase {
	public BuildingInfoBtn infoBtn;
    public UILabel goldLabel;
	public UILabel foodLabel;

	protected override void Init (UIWindow window)
	{
		(tabs.GetTab(0) as ResearchTab).SetResearchType(ResearchType.BATTLE);
		infoBtn.Init (Message.Get ("5411"));
		this.RegisterEvent ("lord.changed", Refresh);
	}

	protected override void PreOpen ()
	{
	}

	protected override void PreClose ()
	{
	}

	protected override void PostOpen ()
	{
		ReplayDialog.OpenCityGuideForTheFirstTime (CityId.lab);
	}

	protected override void SetContentsLazy ()
	{
	}

	/// <summary>
	/// The tab's type is set before the callback, and the callback runs at once because nothing is
	/// fetched here.
	/// </summary>
	protected override void GetContents(object seed,Action callback)
	{
		(tabs.GetTab(0) as ResearchTab).SetResearchType(seed as ResearchType ?? ResearchType.BATTLE);
		top_info = new TopMenuInfo (Message.Get ("1233"), string.Empty, "tooltip_lab", "lab");
        callback.Invoke ();
	}

	protected override void SetContents()
	{
		MsgLord lord = Net.Instance.GetLord ();
        goldLabel.SetResourceSimple(lord.Gold);
        foodLabel.SetResourceSimple(lord.Food);
		// The coroutine belongs to this popup, so Unity stops it if the popup's GameObject is
		// disabled or destroyed.
		this.StartCoroutine (CityScene.CheckIAM (0, 3600, "laboratory", this));
	}

	protected override void PostClose ()
	{
	}
	protected override void OnFocusImpl(bool focus,object triggerObj)
	{
		
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.DEV;
	}

	public static void Open(Action<ResearchPopup> callback = null) {
		PopupManager.Open<ResearchPopup>(null, callback);
	}
}
