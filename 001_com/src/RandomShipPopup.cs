/*
 * Popup for a random ship met on the explore field. The MsgRandomShip seed fills lord, mission,
 * relation and reward details in SetContents. SetContentsLazy fills the hero party views and lifts
 * the ship skeleton above the panel. The apply, away and envoy buttons send their request for
 * ExploreScene.fieldId, then close the popup and show a notice. Attack either replays a battle
 * already recorded on the field or opens AttackPopup to choose heroes and start one.
 */
using System;
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;
using TTypes;
using com.evlalix;
using com.evlalix.network;
using valvanor.log;

public class RandomShipPopup : PopupBase {
	public const string APPLY_BUTTON = "apply_btn";
	public const string AWAY_BUTTON = "away_btn";
	public const string ATTACK_BUTTON = "attack_btn";
	public const string ENVOY_BUTTON = "send_btn";

	public SkeletonAnimation ship;
	public HeroPartyView partyView;
	public UILabel talk;
	public UILabel lordInfo;
	public TexLoader guildMark;
	public UILabel guildName;
	public UILabel lordName;
	public UILabel lordLv;
	public TexLoader thumb;
	public ObjSwitch friendSwitch;
	public UILabel rewardValue;
	public TexLoader rewardTex;
	public UILabel allyDesc;
	public UILabel lpValue;
	public ObjSwitch mission_switch;

	MsgRandomShip randomShip;

	protected override void Init(UIWindow window) {
		window.SetCallback(APPLY_BUTTON, OnApplyButton);
		window.SetCallback(AWAY_BUTTON, OnAwayButton);
		window.SetCallback(ATTACK_BUTTON, OnAttackButton);
		window.SetCallback(ENVOY_BUTTON, OnEnvoyButton);
	}
	protected override void PreOpen() {
	}
	protected override void PreClose() {
	}
	protected override void PostOpen() {
	}
	protected override void PostClose() {
	}
	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	protected override void GetContents(object seed, Action callback) {
		this.randomShip = seed as MsgRandomShip;
		callback.Call();
	}

	protected override void SetContents() {
		// An empty lord description hides the talk label, even though mission ships put the ship
		// name there.
		talk.SetActiveEx(randomShip.Lord_desc != string.Empty);
		mission_switch.Set(randomShip.Is_mission);
		if (!randomShip.Is_mission) {
			talk.SetText(randomShip.Lord_desc);
			lordName.SetText(randomShip.Name);
			lordLv.SetText(randomShip.Level + "");
			thumb.SetHeroThumbnail(this.randomShip.Card_id);
		} else {
			talk.SetText(randomShip.Name);
		}
		var lord = Net.Instance.GetLord();
		var friend = randomShip.Is_friend;
		// Sharing a non-empty legion id with the player's lord counts as allied.
		var ally = !string.IsNullOrEmpty(lord.Legion_id) && lord.Legion_id == randomShip.Legion_id;
		// Friend wins over ally when both hold. Friends and allies see the LP they can send, while
		// any other ship shows its fight reward.
		if (friend || ally) {
			friendSwitch.Set(friend ? "friend" : "ally");
			allyDesc.SetText(friend ? Message.Get("2920") : Message.Get("2919"));
			lpValue.SetText("x {0}", randomShip.Send_lp);
		} else {
			friendSwitch.Set("enemy");
			rewardValue.SetNumber(randomShip.Fight_reward.Value);
			rewardTex.SetRewardIcon(randomShip.Fight_reward);
		}
	}
	protected override void SetContentsLazy() {
		// Views beyond the ship's hero count are hidden. With no hero list, every view is hidden.
		if (this.randomShip.Heroes != null) {
			for (int i = 0; i < this.partyView.Count; i++) {
				var view = this.partyView.GetSkelView(i);
				if (i < randomShip.Heroes.Count) {
					view.Load(randomShip.Heroes[i], null);
					view.SetActiveEx(true);
					view.grade.SetActiveEx(true);
					view.heroLevel.SetActiveEx(true);
				} else {
					view.SetActiveEx(false);
					view.grade.SetActiveEx(false);
					view.heroLevel.SetActiveEx(false);
				}
			}
		} else {
			this.partyView.skelViews.ForEachEx(s => {
				s.heroLevel.SetActiveEx(false);
				s.grade.SetActiveEx(false);
				s.SetActiveEx(false);
			});
		}
		// One above the panel's sorting order, so the ship's renderer draws over the popup panel.
		ship.GetComponent<Renderer>().sortingOrder = this.Window.Panel.sortingOrder + 1;
	}

	public static void Open(object data, Action<RandomShipPopup> callback = null) {
		PopupManager.Open<RandomShipPopup>(data, callback);
	}

	void OnApplyButton(){
		Net.Instance.RandomShipFriend(ExploreScene.fieldId, res=> {
			Close();
			Notice.ShowRawText(Message.Get("2908", randomShip.Name));
		});
	}
	void OnAwayButton() {
		Net.Instance.RandomShipAway(ExploreScene.fieldId, res=>{
			Close();
			Notice.ShowRawText(Message.Get("2918"));
		});
	}
	void OnEnvoyButton() {
		Net.Instance.RandomShipExchange(ExploreScene.fieldId, res=>{
			Close();
			Notice.ShowRawText(Message.Get("2923"));
		});		
	}

	void OnAttackButton(){
		var field = ExploreScene.GetField().Field;
		// A ship with a battle id already has a fight on record. Its info is fetched and loaded
		// straight into the battle scene without choosing a party.
		if (field.Random_ship != null && field.Random_ship.Battle_id.IsNotEmpty()) {
			Net.Instance.GetBattleInfo(field.Random_ship.Battle_id, res => {
				// Stores the field and party on ExploreScene's statics before the scene change.
				ExploreScene.preField = field;
				ExploreScene.party = Net.Instance.GetParties().Get(ExploreScene.fieldId);
				var report = new BattleReportData(BattleType.RandomShip) {
					battleId = field.Random_ship.Battle_id,
					battleInfoRes = res
				};
				BattleScene.Load(report, "explore", "explore", OnBattleOver);
			});
			return;
		}
		var party = Net.Instance.GetParties().Get(ExploreScene.fieldId);
		var heroes = Net.Instance.GetHeroes().GetHeroes (party.Hero_ids);

		// Offers the ship's heroes against the player's party for this field, with five as the
		// slot count argument.
		var data = new AttackPopupData(AttackPopup.DECK.E_DECK_NONE, "PVE", randomShip.Name, randomShip.Legion_name, randomShip.Heroes, heroes, null, false,  new HeroCellFilter(ExpeditionPopup.ExpeditionFilter), 5, false);
		AttackPopup.Open(data, (atkPopup) => {
			var heroIds = atkPopup.GetHeroIds();
			var selectIdxs = atkPopup.GetSlotIndex();
			// Sends the chosen hero ids and slot indexes. On success the battle loads and returns
			// to explore_map, and both popups close.
			Net.Instance.RandomShipAttack(ExploreScene.fieldId, heroIds, selectIdxs, res => {
				var report = new BattleReportData(BattleType.RandomShip) {
					randomShipRes = res
				};
				BattleScene.Load(report, "explore", "explore_map", OnBattleOver);
				atkPopup.Close();
				Close();
			});

		}, null);
	}
	void OnBattleOver() {
		// On a loss, sends a navigator.open event with the BATTLE_MONSTER condition.
		if (!BattleScene.Report.AmIWinner()) {
			EventComponent.SendEvent("navigator.open", com.evlalix.network.NavigatorCondiType.BATTLE_MONSTER);
		}
	}
}
