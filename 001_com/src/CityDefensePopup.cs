/*
 * Shows the outcome of the most recent attack on the player's city. Open first requests the
 * defense news and opens the popup only when none is already open and the response marks defense
 * heroes as set. GetContents stores the response, and SetContents fills the view from it: each
 * defending hero's win or death animation and injury state, the attacker's details, the time since
 * the attack, and the revenge button. The static is_opened flag is shared by Open, GetContents and
 * PostClose and keeps a second copy from stacking.
 */
using System;
using valvanor.scene;
using valvanor.ngui;
using com.evlalix.network;

[UnityEngine.RequireComponent(typeof(UIWindow))]
public class CityDefensePopup : PopupBase{
	public ObjSwitch result_switch;

	/// <summary>
	/// Both arrays are indexed by the slot ids in Defense_slot_ids, so each needs an entry for
	/// every slot id the server can send.
	/// </summary>
	public HeroSkeletonView[] hero_skell;
	public ObjSwitch[] hero_status;
	public TexLoader texHero;
	public UILabel labelName;
	public HeroMightView might_view;
	public TimerBefore timeBefore;

	public ObjSwitch btn_switch;
	public UnityEngine.GameObject label_status;

	/// <summary>
	/// Set when Open requests the popup and again in GetContents, cleared in PostClose; Open's
	/// callback skips opening while it is true.
	/// </summary>
	public static bool is_opened;

	protected override void Init(UIWindow window) {
		Window.AddCallback("ok_btn", () => Close());
		Window.AddCallback("revenge_btn", () => OnRevenge());
	}

	protected override void PreOpen() {
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	private MsgReportLastdefenseResponse res;
	protected override void GetContents(object seed, Action callback) {
		res = seed as MsgReportLastdefenseResponse;
		is_opened = true;
		callback.Call();
	}

	protected override void SetContents() {
		// A "DEFENSE" winner means the player's side held, and this one flag picks the result
		// panel, animation, sound and clip option.
		bool isWinner = res.Type_party_winner.Equals("DEFENSE");

		result_switch.Set(isWinner);

		AnimId resultAnim = isWinner ? AnimId.VICTORY : AnimId.DIE;
		bool statusObjEnable = false;
		// Defense_heroes and Defense_slot_ids are parallel lists, so entry i of each describes the
		// same hero; a null hero or a negative slot is skipped.
		for(int i =0; i < res.Defense_heroes.Count; i++) {
			MsgHero hero = res.Defense_heroes.Get(i);
			int hero_slot = res.Defense_slot_ids.Get(i);

			if(hero != null && hero_slot >= 0) {
				var skell = hero_skell[hero_slot];
				// Loading completes through the callback, which captures resultAnim and isWinner;
				// a null skeleton plays nothing.
				skell.Load(hero, (skel) => {
					if(skel != null) {
						skel.PlayClip(resultAnim, isWinner);
					}
				});
				// Status comes from the locally held hero list, not from the report. The label is
				// shown if any injured or agony hero is pioneering.
				var status = Net.Instance.GetHeroes().GetHero(hero.Id);
				if(status.Status_hero == "INJURY") {
					hero_status[hero_slot].Set("INJURY");
					if(status.Is_pioneering) {
						statusObjEnable = true;
					}
				}else if(status.Status_hero == "AGONY") {
					hero_status[hero_slot].Set("AGONY");
					if(status.Is_pioneering) {
						statusObjEnable = true;
					}
				}else {
					hero_status[hero_slot].Set("ELSE");
				}
			}
		}
		label_status.SetActiveEx(statusObjEnable);

		string sound = isWinner ? "city.win" : "city.lose";
		Singleton<AudioTable>.Instance.Play(sound);

		// The family name is added in brackets only when it is non-empty, giving something like
		// "<LEVEL>12 Name (Family)".
		if (res.Attacker.Family_name.Length > 0) {
			labelName.SetText("{0}{1} {2} ({3})", Message.Get("LEVEL"), res.Attacker.Level, res.Attacker.Name, res.Attacker.Family_name);
		}else {
			labelName.SetText("{0}{1} {2}", Message.Get("LEVEL"), res.Attacker.Level, res.Attacker.Name);
		}
		texHero.SetHeroThumbnail(res.Attacker.Head_hero.Card_id);
		might_view.SetMight(res.Attacker.Might);
		timeBefore.SetTime(res.Attacked_ago);
		btn_switch.Set(res.Report.Is_revengable);
	}

	/// <summary>
	/// The popup closes before the revenge starts, using the attacker's id and this report's id.
	/// </summary>
	void OnRevenge() {
		Close();
		string target_uid =res.Attacker.Id;
		BattleReportPopup.Revenge(target_uid, res.Report_id);
	}
	
	protected override void PostClose() {
		is_opened = false;
	}

	public static void Open(Action<CityDefensePopup> callback=null) {
		Net.Instance.GetDefenseNews((p) => {
			// Setting the flag here, as well as in GetContents, makes the guard hold from the
			// moment the popup is requested.
			if(!is_opened && p.__isset.defense_heroes) {		// at least one heroes participated this battle
				PopupManager.OpenOnly<CityDefensePopup>(p, callback);
				is_opened = true;
			}
		});
	}

	public override PopupLayer GetLayer() {
		return PopupLayer.PRIORITY1;
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
		
	}
}
