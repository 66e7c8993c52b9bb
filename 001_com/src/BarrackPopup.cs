/*
 * Sets up the barrack screen. Init labels the info button, and GetContents sets the top-menu
 * title, a tooltip key and a second key before continuing. SetContents starts the
 * CityScene.CheckIAM coroutine on this popup, and PostOpen shows the barrack city guide on the
 * first visit. Open accepts an optional hero as the seed, but GetContents does not read it.
 */
using UnityEngine;

/// <summary>
/// Barrack popup.
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class BarrackPopup : PopupBase {
    public BuildingInfoBtn infoBtn;
    protected override void Init(UIWindow window) {
        infoBtn.Init(Message.Get("5533"));
    }

    protected override void PreOpen() {

    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
        ReplayDialog.OpenCityGuideForTheFirstTime(CityId.barrack);
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, System.Action callback) {
        top_info = new TopMenuInfo(Message.Get("962"),string.Empty, "tooltip_barrack", "infirm");
        callback();
    }

    protected override void SetContents() {
        // The coroutine runs on this popup's MonoBehaviour, so Unity stops it when the popup's
        // object is deactivated or destroyed.
        StartCoroutine(CityScene.CheckIAM(0, 3600, "clinic",this));
        
    }

    protected override void PostClose() {}
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        // This popup uses the DEV top-menu mode.
        return TopMenu.UI_MODE.DEV;
    }

    /// <summary>Open the specified hero and callback.</summary>
    /// <param name="hero">Hero.</param>
    /// <param name="callback">Callback.</param>
    public static void Open(MsgHero hero = null, System.Action<BarrackPopup> callback = null) {
        PopupManager.Open<BarrackPopup>(hero, callback);
    }
}
