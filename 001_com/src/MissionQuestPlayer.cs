/*
 * Plays mission quest flows: a story dialog for the quest's state, then either the quest popup or,
 * for invader quests, a battle.
 */
using System.Collections.Generic;
using System;

using com.evlalix.network;
using UnityEngine;

public class MissionQuestPlayer : Singleton<MissionQuestPlayer> {
	MsgMissionQuestSimple mqs;
	public override void Dispose() {
	}
	/// <summary>
	/// Fetches the current quest from the server first. READY and INVADER pick the accept scene,
	/// FINISHED picks the complete scene, and any other status leaves Scene_id unset. The callback
	/// runs only when the popup reports no next quest.
	/// </summary>
	public void StartMissionQuest(MsgMissionQuestSimple mqs, Action callback = null) {
		this.mqs = mqs;
		Net.Instance.GetMissionQuest((MsgMissionQuestindexResponse res) => {
			if (res.Mission_quest != null) {
				var scene = new MsgScene();
				if (res.Mission_quest.Mission_quest_simple.Type_status == "READY" ||
				    res.Mission_quest.Mission_quest_simple.Type_status == "INVADER") {
					scene.Scene_id = res.Mission_quest.Accept_scene_id;
				} else if (res.Mission_quest.Mission_quest_simple.Type_status == "FINISHED") {
					scene.Scene_id = res.Mission_quest.Complete_scene_id;
				}
				HeroEventDialog.Open(scene, (p) => {
					if( res.Mission_quest.Mission_quest_simple.Type_status == "INVADER" ){
						AttackEnemy(res);
					}else{
						MissionQuestPopup.Open(res.Mission_quest, (popup)=>{
							if( callback != null ){
								if( !popup.IsNextQuest() ){
									callback();
								}
							}
						});
					}
				}
					);
			}
		}
		);
	}
	/// <summary>
	/// For an already loaded quest: it returns at once on null. An invader quest stops after the
	/// dialog without a popup, and the callback fires only when the popup reports completion.
	/// </summary>
	public void StartMissionQuest(MsgMissionQuest mission_quest, Action callback) {
		if (mission_quest == null)
			return;
		var scene = new MsgScene();
		bool isInvaderQuest = mission_quest.Mission_quest_simple.Type_status == "INVADER";

		bool is_accept = mission_quest.Mission_quest_simple.Type_status == "READY";
		bool is_complete = mission_quest.Mission_quest_simple.Type_status == "FINISHED";
		if (is_accept || isInvaderQuest) {
			scene.Scene_id = mission_quest.Accept_scene_id;
		} else if (is_complete) {
			scene.Scene_id = mission_quest.Complete_scene_id;
		}
		HeroEventDialog.Open(scene, (p) => {
			if( isInvaderQuest ){
				return;
			}else{
				MissionQuestPopup.Open(mission_quest, (popup)=>{
					if( popup.IsComplete() ){
						ActionEx.Call(callback);
					}
				});
			}
		}
			);
	}
	/// <summary>
	/// Refreshes the hero index and then builds attack data pitting the invader heroes against the
	/// player's heroes.
	/// </summary>
	void AttackEnemy(MsgMissionQuestindexResponse res) {
		Net.Instance.GetHeroIndex(false, (popup)=>{
			HeroMap playerMap = com.evlalix.network.Net.Instance.GetHeroes();
			List<MsgHero> heroes = playerMap.GetHeroes().ConvertAll(h => h);
			res.Invader_heroes.Serialize(res.Invader_slot_ids);
			var attackPopupData = new AttackPopupData(
				AttackPopup.DECK.E_DECK_NONE, "MISSION_INVADER", string.Empty, string.Empty,
				res.Invader_heroes, heroes, null, false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 5);
			attackPopupData.bossType = BossType.NONE;
			// A quest that already has a battle id loads that battle's info and opens it directly;
			// otherwise the attack popup opens and its confirm sends the chosen hero and slot ids.
			if (res.Mission_quest != null && res.Mission_quest.Battle_id.IsNotEmpty()) {
				Net.Instance.GetBattleInfo(res.Mission_quest.Battle_id, (r)=>{
					BattleScene.Load(new BattleReportData(BattleType.MissionQuest){battleId = res.Mission_quest.Battle_id, battleInfoRes = r});
				}
				);

			} else {
				Dictionary<string, string> swayParam = com.evlalix.network.Net.Instance.setAndGetSwayParam();
				swayParam.Add("id", "-2");
				swayParam.Add("category", "invader");
				Sway.trackEvent("stage_beg", swayParam);
				Sway.trackTimedEventBegin("stage_end", swayParam);
				AttackPopup.Open(attackPopupData, (p) => {
					MsgMissionQuestbuildinginvaderRequest request = new MsgMissionQuestbuildinginvaderRequest();
					request.Hero_ids = p.GetHeroIds();
					request.Slot_ids = p.GetSlotIndex();
					Net.Instance.AttackMissionQuest(request, (atkRes) => {
						// The flag is set before the battle loads and cleared in OnBattleOver.
						Singleton<TutorialManager>.Instance.isBuildingInvader = true;
						BattleScene.Load(new BattleReportData(BattleType.MissionQuest){missionRes = atkRes}, null, null, OnBattleOver);
						p.Close();
					}
					);
				}
					); 
			}
		}
			);
	}
	/// <summary>
	/// A finished quest in the result restarts the simple-quest flow to show completion.
	/// </summary>
	void OnBattleOver() {
		var doneRes  = BattleScene.data.missionDoneRes;
		if (doneRes.__isset.mission_quest && doneRes.Mission_quest.Mission_quest_simple.Type_status == "FINISHED") {
			StartMissionQuest(doneRes.Mission_quest.Mission_quest_simple, null);
		}
		Dictionary<string, string> swayParam = com.evlalix.network.Net.Instance.setAndGetSwayParam();
		swayParam.Add("id", "-2");
		swayParam.Add("category", "invader");
		// The "result" key is added only if reading the winner does not throw; the timed event
		// ends either way.
		try {
			bool isWin = BattleScene.Report.AmIWinner();
			swayParam.Add("result", isWin ? "win" : "lose");
		} catch (Exception) {
		}
		Sway.trackTimedEventEnd("stage_end", swayParam);
		Singleton<TutorialManager>.Instance.isBuildingInvader = false;
		// A loss sends "navigator.open" with the monster-battle condition.
		if (!BattleScene.Report.AmIWinner()) {
			EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_MONSTER);
		}
	}
}
