/*
 * Popup holding two tabs, booster and fever. It fetches nothing on opening and chooses the
 * starting tab from the lord's cached data.
 */
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;
using valvanor.scene;

public class BoosterFeverPopup : PopupBase {

	protected override void Init(UIWindow window) {

	}

	protected override void PreOpen() { }

	protected override void PreClose() { }

	protected override void PostOpen() { }

	protected override void SetContentsLazy() { }


	protected override void GetContents(object seed, System.Action callback) {
		callback();
	}

	protected override void SetContents() {
		MsgLord lord = Net.Instance.GetLord();
		// If either list has entries, the tab whose RightMenu item expires sooner opens. For
		// example, a booster at 300 and a fever at 900 opens tab 0, and a tie opens tab 1. With
		// both lists empty, tab 0 opens. If both lookups return null, no tab is set here.
		if((lord.Boosters.Count > 0 || lord.Alert.Fevers.Count > 0)) {
			var b = RightMenu.IsBooster ();
			var f = RightMenu.IsFever ();
			if(b != null || f != null) {
				if(b != null && f != null) {
					if(b.Expires_in < f.Expires_in) {
						tabs.SetActiveTab(0);
					} else {
						tabs.SetActiveTab(1);
					}
				} else if(b != null) {
					tabs.SetActiveTab(0);
				} else if(f != null) {
					tabs.SetActiveTab(1);
				}
			}
		} else {
			tabs.SetActiveTab(0);
		}
	}

	protected override void PostClose() { }

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{}

	public override TopMenu.UI_MODE GetUiMode () {
		return TopMenu.UI_MODE.STAY;
	}

	public static void Open(System.Action<BoosterFeverPopup> callback=null) {
		PopupManager.Open<BoosterFeverPopup>(null, callback);
	}
}
