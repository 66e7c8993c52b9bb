/*
 * Container popup for the achievement reward tabs. The AchieveRewardsTab seed from Open selects
 * the active tab during GetContents, before the callback runs. The popup has no contents of its
 * own.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class AchieveRewardsPopup : PopupBase {

    protected override void Init(UIWindow window) {
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }
	
    protected override void GetContents(object seed, Action callback) {
        // A seed that is not an AchieveRewardsTab gives null here, and the next line then throws.
        AchieveRewardsTab getTab = seed as AchieveRewardsTab;

        tabs.SetActiveTab(getTab.ToString());

        // Top menu info with an empty title.
        top_info = new TopMenuInfo(string.Empty);
        callback();
    }
    
    protected override void SetContents() {
    }

    protected override void PostClose() {
	}

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open (AchieveRewardsTab tab, System.Action<AchieveRewardsPopup> callback = null) {
        PopupManager.OpenNow<AchieveRewardsPopup>(tab, callback);
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }
}
