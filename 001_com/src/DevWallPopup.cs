/*
 * Popup for developing the wall, opened with a BuildingId as its seed. GetContents builds the top
 * menu info with the wall tooltip, sets the title, hands the id to tab 0 (a DevTab) so it shows
 * the same building, and loads the background. SetContents shows the lord's gold and food. Unlike
 * the trap popup, a "lord.changed" event reruns only SetContents, redrawing just those two labels.
 * After opening, the city guide for the building's city is offered.
 */
using UnityEngine;
using System;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class DevWallPopup : PopupBase {
    private const String BG_URL = "${CDN}/res/download/window_bg/pic_bg_{0}.jpg";
    public TexLoader bgTex;
    public BuildingInfoBtn infoBtn;
    public UILabel labelTitle;
    public UILabel goldLabel;
    public UILabel foodLabel;
    private BuildingId bid;

    protected override void Init(UIWindow window) {
        RegisterEvent("lord.changed", SetContents);
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
        ReplayDialog.OpenCityGuideForTheFirstTime(CityId.GetCityFromBuilding((string)bid));
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback) {
        // The seed must be a BuildingId; every step below uses bid.
        bid = seed as BuildingId;
        MsgBuilding building = Net.Instance.GetBuilding(bid);
        top_info = new TopMenuInfo(building.Name, Message.Get("1309"), "tooltip_wall", building);
        labelTitle.SetText(bid.GetBuildingName());
        (tabs.GetTab(0) as DevTab).SetBuildingId(bid);
        infoBtn.Init(bid);
        bgTex.Load(BG_URL,"battleinfo");
        callback.Call();
    }

    protected override void SetContents() {
        MsgLord lord = Net.Instance.GetLord();
        goldLabel.SetResourceSimple(lord.Gold);
        foodLabel.SetResourceSimple(lord.Food);
    }

    protected override void PostClose() {
    }

    protected override void OnFocusImpl(bool focus, System.Object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode () {
        return TopMenu.UI_MODE.DEV;
    }

    /// <summary>
    /// The building id becomes the seed that GetContents reads.
    /// </summary>
    public static void Open(BuildingId b, Action<DevWallPopup> callback=null) {
        PopupManager.Open<DevWallPopup>(b, callback);
    }
}
