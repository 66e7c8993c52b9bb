/*
 * Shows one battle report in a popup. GetContents takes the MsgReport seed and requests the replay
 * by its Link_id, and it calls back only once that replay is stored, so SetContents can read both
 * objects. The panel describes the opponent: the attacking lord is compared with the current lord
 * to decide which side to show. Three button callbacks close the popup and then open the detailed
 * result, load the replay scene or start a revenge. The two static revenge helpers turn the heroes
 * picked in AttackPopup into a server request and load the battle scene when the request succeeds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.scene;

[RequireComponent(typeof(UIWindow))]
public class BattleReportPopup : PopupBase {
	public UILabel labelTitle;
	public UILabel labelDesc;
	public ObjSwitch view_switch;
	public valvanor.ngui.TexLoader medal_icon;

	/// <summary>
	/// Assigned in GetContents and read by SetContents, SetInfo and every button handler.
	/// </summary>
	private MsgReport report;


	/// <summary>
	/// Filled asynchronously inside the GetBattleReplay callback, before the content callback is
	/// invoked.
	/// </summary>
	private MsgBattleReport battle_report;
	public UILabel labelName;
	public UILabel labelTime;
	public UILabel labelGold;
	public UILabel labelFood;
	public UILabel labelMedal;
	public valvanor.ngui.TexLoader texThumb;
	public ObjSwitch pos_switch;
	public valvanor.ngui.UIGridLayout needMoraleGrid;
	public GameObject icon;

	bool attacker;
	string DETAIL_BUTTON = "detail_btn";
	string REPLAY_BUTTON = "replay_btn";
	string REVENGE_BUTTON = "revenge_btn";

	protected override void Init(UIWindow window) {
		window.AddCallback(DETAIL_BUTTON, OnDetail);
		window.AddCallback(REPLAY_BUTTON, OnReplay);
		window.SetCallback(REVENGE_BUTTON, OnRevenge);
	}
	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void SetContentsLazy() {}
	/// <summary>
	/// The seed must be a MsgReport; any other object makes the cast yield null and the Link_id
	/// access throws.
	/// </summary>
	protected override void GetContents(object seed, Action callback) {
		report = seed as MsgReport;
		Net.Instance.GetBattleReplay(report.Link_id, (res) => {
			battle_report = res;
			callback();
		});
	}

	protected override void SetContents() {
		labelDesc.SetText(report.Desc);
		labelTime.SetTimePassedReadable(report.Created_at);
		medal_icon.SetMedalIcon(report.Type_report);
		if(report.Revenge_morale > 0) {
			// Only the array length matters here, so the grid gets one cell per morale point; for
			// example, Revenge_morale 3 gives three cells.
			needMoraleGrid.SetContents(this, new bool[report.Revenge_morale]);
		}
		// The grid and the fallback icon are mutually exclusive: a cost of zero or below hides the
		// grid and shows the icon.
		needMoraleGrid.SetActiveEx(report.Revenge_morale > 0);
		icon.SetActiveEx(report.Revenge_morale <= 0);

		// Any Type_report other than the two literals falls through to the GUILD_BATTLE layout and
		// title 3377.
		if(report.Type_report == "BATTLE") {
			pos_switch.Set("BATTLE");
			labelTitle.SetText(Message.Get("1436"));
		}
		else if(report.Type_report == "VFC_BATTLE") {
			pos_switch.Set("VFC_BATTLE");
			labelTitle.SetText(Message.Get("1436"));
		}
		else {
			pos_switch.Set("GUILD_BATTLE");
			labelTitle.SetText(Message.Get("3377"));
		}

		// When the current lord attacked, the defender's info is shown; otherwise the attacker's
		// is shown.
		if(battle_report.Battle_party_attack.Lord_id == Net.Instance.GetLord().Id) {
			attacker = true;
			SetInfo(battle_report.Battle_party_defense);
		}
		else {
			attacker = false;
			SetInfo(battle_report.Battle_party_attack);
		}


		if(report.Is_revengable) {
			view_switch.Set(true);
		}
		else {
			view_switch.Set(false);
		}
	}

	/// <summary>
	/// Each pillage label is hidden when its amount is zero. Gold and food take their sign and
	/// colour from Type_sentiment rather than from the value, so "GOOD" gives green "+" and
	/// anything else gives red "-" before the stored number. Medal uses the value's own sign: 15
	/// shows green "+15" and -15 shows red "-15", with no extra minus added.
	/// </summary>
	void SetInfo(MsgBattlePartyInfo info) {
		labelName.SetText("{0} {1} {2}", Message.Get("LEVEL"), info.Lord_level, info.Lord_name);
		texThumb.SetHeroThumbnail(info.Head_hero);
		// Example: Pillage_gold 1200 with a sentiment other than "GOOD" shows red -1200, with the
		// number grouped by the N0 format.
		if(report.Pillage_gold != 0) {
			labelGold.gameObject.SetActiveEx(true);
			if(report.Type_sentiment == "GOOD") {
				labelGold.SetText("[00ff00]+{0:N0}[-]", report.Pillage_gold);
			}
			else {
				labelGold.SetText("[ff0000]-{0:N0}[-]", report.Pillage_gold);
			}
		}
		else
			labelGold.gameObject.SetActiveEx(false);
		if(report.Pillage_food != 0) {
			labelFood.gameObject.SetActiveEx(true);
			if(report.Type_sentiment == "GOOD") {
				labelFood.SetText("[00ff00]+{0:N0}[-]", report.Pillage_food);
			}
			else {
				labelFood.SetText("[ff0000]-{0:N0}[-]", report.Pillage_food);
			}
		}
		else
			labelFood.gameObject.SetActiveEx(false);
		if(report.Pillage_medal != 0) {
			labelMedal.gameObject.SetActiveEx(true);
			if(report.Pillage_medal > 0) {
				labelMedal.SetText("[00ff00]+{0:N0}[-]", report.Pillage_medal);
			}
			else {
				labelMedal.SetText("[ff0000]{0:N0}[-]", report.Pillage_medal);
			}
		}
		else
			labelMedal.gameObject.SetActiveEx(false);
	}

	protected override void PostClose() {}

	/// <summary>
	/// The report popup closes first, then the result popup opens with the link id and the fetched
	/// report.
	/// </summary>
	void OnDetail() {
		Close();
		BattleResultPopup.Open(new BattleReportData(report.Link_id, battle_report));
	}

	void OnReplay() {
		Close();
		BattleScene.Load(string.Empty, battle_report);
	}

	void OnRevenge() {
		Close();
		// The revenge target is whichever side the current lord is not on, using the same
		// comparison as SetContents.
		string lord_id = (battle_report.Battle_party_attack.Lord_id == Net.Instance.GetLord().Id)? battle_report.Battle_party_defense.Lord_id:battle_report.Battle_party_attack.Lord_id;
		// VFC revenges first ask for confirmation with the morale cost in the message; every other
		// type goes straight to Revenge.
		if(report.Type_report == "VFC_BATTLE") {
			ConfirmPopup.OpenMessage("6179", Message.Get("8212", report.Revenge_morale.ToString()), okKey:"OK", callback:(popup)=>{
				if(popup.IsOk()) {
					RevengeVFC(lord_id, report.Id);
				}
			});
		}
		else {
			Revenge(lord_id, report.Id);
		}
	}

	/// <summary>
	/// Fetches the opponent's defence and merges Heroes with Extra_heroes as the enemy lineup. It
	/// opens AttackPopup with the player's heroes, then sends the chosen hero ids, slot indices and
	/// tactic spell ids. On success it closes the attack popup and loads the battle, returning to
	/// the current scene. Afterwards it reopens the mail popup in VFC mode and opens VFCPopup when
	/// that popup reports VFC. On failure it only requests TransitionPopup to close.
	/// </summary>
	public static void RevengeVFC(string lord_id, string report_id) {
		Net.Instance.GetVFCRevengeDefenseInfo(lord_id, p=> {
			List<MsgHero> enemy = new List<MsgHero>(p.Defence_info.Heroes);
			enemy.AddRange(p.Defence_info.Extra_heroes);
			AttackPopupData popup_data = new AttackPopupData(AttackPopup.DECK.E_DECK_VFC_REVENGE,
				"VFC",
				Net.Instance.GetLord().Name,
				Net.Instance.GetLord().Family_name,
				enemy,
				Net.Instance.GetHeroes().GetHeroes().ConvertAll((h)=>{return h;}),
				null,
				false,
				new HeroCellFilter(HeroSelectView.DefaultSelectableFilter),
				8, false
			);
			AttackPopup.Open(popup_data, res=> {
				MsgVfcBattlerevengeRequest req = new MsgVfcBattlerevengeRequest();
				req.Report_id = report_id;
				req.Hero_ids = res.GetHeroIds();
				req.Slot_ids = res.GetSlotIndex();
				req.Spell_types = res.vfcTactics.GetTacticData().ConvertAll((h)=>h.Spell_id);
				Net.Instance.RevengeVFC(req, (response)=> {
					res.Close();
					BattleScene.Load(response.Battle_id, response.Report, SceneStack.GetCurrentScene(), SceneStack.GetCurrentScene(), ()=>{
						MailPopup.OpenVFCReport((popup)=>{
							if(popup.Is_VFC()) {
								VFCPopup.Open();
							}
						});
					});
				}, (c, m, mc)=>{
					TransitionPopup.RequestClose();
				});
			});
		});
	}

	/// <summary>
	/// With supporters, each chosen hero is matched by id against the supporters' heroes, and index
	/// i keeps hero and slot paired. For example, heroes [a,b] with slots [0,3], where b belongs to
	/// a supporter, give Hero_ids [a], Slot_ids [0] and Support_slot_ids [3] with that supporter's
	/// lord. Without supporters, the popup's lists are used directly.
	/// </summary>
	public static void Revenge(string lord_id, string report_id) {
		AttackPopup.OpenRevenge(lord_id, p=> {
			MsgLegionRevenge2Request req = new MsgLegionRevenge2Request();
			req.Report_id = report_id;
			req.Hero_ids = new List<string>();
			req.Slot_ids = new List<int>();
			req.Support_lord_ids = new List<string>();
			req.Support_slot_ids = new List<int>();

			if(p.sups != null) {
				for(int i=0; i<p.atk_popup.GetHeroIds().Count; i++) {
					string hero_id = p.atk_popup.GetHeroIds().Get(i);
					int slot_id = p.atk_popup.GetSlotIndex().Get(i);
					bool found = false;
					foreach(MsgSupporter sup in p.sups) {
						if(hero_id == sup.Hero.Id) {
							req.Support_lord_ids.Add(sup.Lord_id);
							req.Support_slot_ids.Add(slot_id);
							found = true;
							break;
						}
					}
					if(found == false) {
						req.Hero_ids.Add(hero_id);
						req.Slot_ids.Add(slot_id);
					}
				}
			}
			else {
				req.Hero_ids = p.atk_popup.GetHeroIds();
				req.Slot_ids = p.atk_popup.GetSlotIndex();
			}

			Net.Instance.RevengeLord(req, atkRes=> {
				System.Action end = atkRes.Report.AmIWinner() ? new System.Action(() => {}) : () => {};
				BattleScene.Load(atkRes.Report_id, atkRes.Report, "city", "city", end);
			}, (c, m, mc)=> {
				TransitionPopup.RequestClose();
			});
		});
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	/// <summary>
	/// The report becomes the seed that GetContents casts back to MsgReport.
	/// </summary>
	public static void Open(MsgReport report, System.Action<BattleReportPopup> callback=null) {
		PopupManager.Open<BattleReportPopup>(report, callback);
	}
}
