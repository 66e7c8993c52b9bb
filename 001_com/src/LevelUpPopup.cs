/*
 * Shows the lord's head hero with its villain fame and an offer to upgrade. GetContents stores the
 * MsgLord seed and requests the hero index. It continues only in that response, so SetContents can
 * look up the hero by Head_hero_id. The description uses Fame_max from the current villain grade
 * and appends the next grade's Title when one exists. The go button closes the popup, then
 * upgrades the hero if the palace is unlocked and shows a warning otherwise.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class LevelUpPopup : PopupBase
{
	public UILabel labelDesc1;
	public UILabel labelPoint;
	public UILabel labelHeroName;
	public UILabel labelLegionName;
	public HeroSkeletonView skel;
	private MsgLord lord;
	
	protected override void Init(UIWindow window) {
		window.AddCallback(UIWindow.CLOSE, ()=>RequestClose());
		window.AddCallback("go_btn", ()=>GoUpgrade());
		window.AddCallback("no_btn", ()=>RequestClose());
	}

	protected override void PreOpen() {
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}
	
	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, System.Action callback) {
		lord = seed as MsgLord;
		// callback runs only inside the response delegate, so SetContents waits for the hero index
		// request to answer.
		Net.Instance.GetHeroIndex(false, delegate(MsgHeroIndexResponse p) {
			callback();
		});
	}

	protected override void SetContents() {
		var hero = Net.Instance.GetHeroes().GetHero(lord.Head_hero_id);
		var info = VillainUpgradePopup.GetVillainInfo(hero.Villain_grade);
		var nextInfo = VillainUpgradePopup.GetVillainInfo(hero.Villain_grade + 1);
		skel.Load(hero);
		labelHeroName.SetText("{0} {1} {2}", Message.Get("LEVEL"), hero.Level, hero.Name);
		labelLegionName.SetText(lord.Family_name);
		labelDesc1.SetText(Message.Get("5712", info.Fame_max));
		labelPoint.SetPlainNumber(hero.Villain_fame);
		// When GetVillainInfo returns null for the next grade, the description keeps only the
		// first message.
		if (nextInfo != null) {
			labelDesc1.SetText(labelDesc1.text + Message.Get("2783", nextInfo.Title));
		}

	}
	
	private void RequestClose() {
		if (GetComponent<Animation>().isPlaying) {
			return;
		}
		Close();
	}
	
	private void GoUpgrade() {
		// Close is called before either branch, so the popup is asked to close whether the upgrade
		// or the warning follows.
		Close();
		if (TutorialManager.Instance.IsUnlocked(CityId.palace)) {
			var hero = Net.Instance.GetHeroes().GetHero(lord.Head_hero_id);
			HeroMainInfoView.UpgradeHero(hero);
		} else {
			MessagePopup.OpenMessage("WARNING", "2769", "OK", null);
		}
	}

	protected override void PostClose() {
	}

	public override PopupLayer GetLayer() {
		return PopupLayer.PRIORITY2;
	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj) { }
	
	public static void Open(MsgLord lord, System.Action<LevelUpPopup> callback = null) {
		PopupManager.Open(lord, callback, null);
	}
}
