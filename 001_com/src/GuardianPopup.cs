/*
 * A popup with a back-button top menu that hosts the defense-related tabs. GetContents sets the
 * top menu title, tooltip and help key, then continues right away. On opening it can show the
 * guardian city guide the first time, and its info button opens help for the same "defPref" key.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIWindow))]
public class GuardianPopup : PopupBase {
    public BuildingInfoBtn infoBtn;
    protected override void Init(UIWindow window) {
        infoBtn.SetCallBack(OnInfoBtn);
    }

    public static void Open(Action<GuardianPopup> callback = null) {
        PopupManager.Open<GuardianPopup>(null, callback);
    }

    protected override void PreOpen() {
        
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
        // Shows the guardian city guide, through a call named for the first visit.
        ReplayDialog.OpenCityGuideForTheFirstTime(CityId.guardian);
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(System.Object seed, System.Action callback) {
        top_info = new TopMenuInfo(Message.Get("DEFENSE_SEL_VIEW"), null, "tooltip_guard", "defPref");
        callback();
    }

    protected override void SetContents() {
    }

    protected override void PostClose() {
    }

    protected override void OnFocusImpl(bool focus, System.Object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.BACK_BUTTON;
    }

    public void OnInfoBtn() {
        DevTab tab = tabs.GetActiveTab() as DevTab;
        // Opens help with the same key given to the top menu.
        HelpInfoPopup.Open(null, "defPref");
    }
}
