/*
 * Talk popup for a hero event scene. GetContents stores the MsgScene seed, and SetContents loads
 * that scene's talk lines from HeroEventTalkTable. The dialog closes itself when the talk ends and
 * opens on the PRIORITY2 popup layer.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class HeroEventDialog : TalkDialog {
	MsgScene scene;

	protected override void PreOpen () {
	}
	
	protected override void PreClose () {
	}
	
	protected override void PostOpen () {
	}

	protected override void SetContentsLazy () {
	}
	
	protected override void GetContents (object seed, Action callback) {
		// A seed that is not a MsgScene leaves scene null.
		scene = seed as MsgScene;
		callback.Call();
	}
	
	protected override void SetContents () {
		InitTalk(Singleton<HeroEventTalkTable>.Instance.GetList(scene.Scene_id));
	}

	public override void Skip () {
		base.Skip ();
	}
	
	protected override void PostClose () {
	}

	public override PopupLayer GetLayer () {
		return PopupLayer.PRIORITY2;
	}

	protected override void End () {
		Close();
	}

	protected override void OnFocusImpl (bool focus, object triggerObj) {
	}

	public static void Open(MsgScene scene, Action<HeroEventDialog> callback=null) {
		PopupManager.Open<HeroEventDialog>(scene, callback);
	}
}
