/*
 * Popup for expanding the palace or prison, showing the building's development progress, level and
 * spine view above an expand tab. GetContents takes the BuildingId seed, sets up tab 0 with the
 * expand type and a function giving the base capacity, and sets the top menu text. SetContents
 * then reads the building from Net.Instance to fill the labels and the bar.
 */
using UnityEngine;
using System;
using com.evlalix.network;


[RequireComponent(typeof(UIWindow))]
public class BuildingExpandPopup : PopupBase {

	public BuildingInfoBtn infoBtn;
	public UILabel labelName;

	BuildingId buildId;

	public UIProgressBar devBar;
	public UILabel developed;

	public SpineView spine;

	public UILabel buildingName;
	public UILabel buildingLv;

	protected override void Init(UIWindow window) {
		infoBtn.SetCallBack(OnInfoBtn);

	}

	protected override void PreOpen() {
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void PostClose() {
	}

	protected override void GetContents(object seed, Action callback) {
		buildId = seed as BuildingId;
		MsgLord lord = Net.Instance.GetLord();

		if (buildId == BuildingId.PALACE) {
			(tabs.GetTab (0) as ExpandTab).SetData (new ExpandPopupData ( ExpandType.HERO, () => {
				// Base hero slots are the lord's maximum minus the amount already added through
				// expansion, e.g. a maximum of 40 with 10 expanded gives 30. The values are read
				// each time the function runs.
				MsgExpandPair info = Net.Instance.GetExpandInfo (ExpandType.HERO);
				MsgLord lordInfo = Net.Instance.GetLord ();
				return lordInfo.Heroes_count_max - info.Current_expand.Expand_amount;
			}));
		} else if (buildId == BuildingId.PRISON) {
			(tabs.GetTab (0) as ExpandTab).SetData (
				new ExpandPopupData (ExpandType.PRISON, () => {
					MsgLord lordInfo = Net.Instance.GetLord (); 
					return lordInfo.Prison_cell_base_count;
				}));			
		}
		
		labelName.SetText(buildId.GetBuildingName());
		// Any building other than the palace uses the prison's help message key here and in
		// OnInfoBtn.
		top_info = new TopMenuInfo (buildId.GetBuildingName(), Message.Get("CITY_TAB_18"), null, buildId == BuildingId.PALACE ? "5420" : "5421");



		callback.Call();
	}

	protected override void SetContents() {
		var building = Net.Instance.GetBuilding(buildId);

		developed.SetText("{0} / {1}", building.Dp, building.Dp_for_next);

		// The percentage is given against a maximum of 100.
		devBar.SetValue(building.Dp_pct, 100);

		buildingName.SetText(building.Name);
		buildingLv.SetText(Message.Get("1123") + " [FFFF00]{0}", building.Level);
		spine.SetBuilding(buildId);
		
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.DEV;
	}

	public static void Open(BuildingId buildId, Action<BuildingExpandPopup> callback = null) {
		PopupManager.Open<BuildingExpandPopup>(buildId, callback);
	}

	public void OnInfoBtn()
	{
		HelpPopup.Open(null, buildId == BuildingId.PALACE ?Message.Get("5420") : Message.Get("5421"));
	}

}
