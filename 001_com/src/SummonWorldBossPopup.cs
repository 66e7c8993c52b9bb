/*
 * Popup that fetches the world boss info from the server. It then shows either an entry message
 * naming the current boss or a message without a boss name. Its info button opens
 * WorldBossRewardPopup.
 */
using System;
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class SummonWorldBossPopup : PopupBase {
	const string INFO_BUTTON = "infoButton";
	const string SUMMON_BUTTON = "summonButton";

	public UILabel message1;

	MsgWorldbossInfoResponse res;

	protected override void Init(UIWindow window) {
		window.SetCallback(CLOSE, Close);
		window.SetCallback(INFO_BUTTON, OnInfo);
		window.SetCallback(SUMMON_BUTTON, OnSummon);
	}

	private void OnInfo() {
		WorldBossRewardPopup.Open ();
	}

	private void OnSummon() {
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
		// The response is stored before callback runs, because SetContents reads res and
		// dereferences it.
		Net.Instance.GetWorldBossInfo((MsgWorldbossInfoResponse res) =>{
			this.res = res;
			callback.Call();
		});
	}

	protected override void SetContents() {
        // A null World_boss selects the message that takes no boss name.
        if (res.World_boss != null)
        {
            message1.SetMessage("WORLD_BOSS_ENTRY_TEXT", res.World_boss.Name);
        }
        else
        {
            message1.SetMessage("WORLD_BOSS_ENTRY_NOT_TITLE");
        }
	}

    protected override void OnFocusImpl(bool focus, object triggerObj) {}

	/// <summary>
	/// Static entry point; the optional callback is handed on to PopupManager.
	/// </summary>
	public static void Open(Action<SummonWorldBossPopup> callback = null) {
        PopupManager.Open<SummonWorldBossPopup>(callback: callback);
	}
}
