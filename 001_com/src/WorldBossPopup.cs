/*
 * Main world boss window. It loads the boss info and shows the life timer, total HP, parts grid
 * and remaining all-out count. One selected part drives the boss thumbnail, the all-out bonus text
 * and both reward grids. Both attack buttons open AttackPopup, whose request sends the attack for
 * the selected part with NORMAL or ALL_OUT as the tactic type.
 */
using System;
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class WorldBossPopup : PopupBase {
	public const string ATTACK_BUTTON = "attackButton";
	public const string TOTAL_ATTACK_BUTTON = "totalAttackButton";
	public const string REWARD_BUTTON = "rewardButton";

	public TimerBar lifeTimeBar;	
	public UIProgressBar hpBar;	
	public HeroThumbnail bossThumbnail;
	public valvanor.ngui.UIGridLayout partGrid;
	public valvanor.ngui.UIGridLayout totalAttackMoraleGrid;
	public UILabel totalAttackDamage;
	public UILabel countLeft;
	public valvanor.ngui.UIGridLayout partDropItemGrid;
	public valvanor.ngui.UIGridLayout partClearItemGrid;

	private MsgWorldBossPart worldbossPart;
	private MsgWorldbossInfoResponse res;

	protected override void Init(UIWindow window) {
		window.SetCallback(CLOSE, Close);
		window.SetCallback(ATTACK_BUTTON, OnAttack);
		window.SetCallback (TOTAL_ATTACK_BUTTON, OnTotalAttack);
		window.SetCallback (REWARD_BUTTON, OnReward);
    }

	void OnAttack() {
		Attack ("NORMAL");
	}

	void OnTotalAttack()
	{
		Attack ("ALL_OUT");
	}

	/// <summary>
	/// Only unlocked heroes are offered for offense; res and worldbossPart must already be set by
	/// SetContents.
	/// </summary>
	void Attack(string tacticType) {
		HeroMap heroMap = Net.Instance.GetHeroes();
		var heroes = heroMap.GetHeroes().Filter(h=>!h.Is_locked);

		// The deck is AttackPopup's: attackRequest is its request, which WorldBossAttackPopup never runs.
		PopupManager.Open<AttackPopup>(new AttackPopupData(
			AttackPopup.DECK.E_DECK_WORLDBOSS,
			"WORLD_BOSS",
			res.World_boss.Name,
				defenseHeroes:worldbossPart.Heroes, 
				offenseHeroes:heroes,
				offenseFilter:new HeroCellFilter(HeroSelectView.DefaultSelectableFilter)
		) {
			attackRequest = (AttackPopup p) => {
					// Closing with the close button sends nothing. No transition covers the request:
					// one still open would drop the battle scene's own, and the scene never loads.
					if (!p.IsCloseButtonClicked()) {
						Net.Instance.AttackWorldBoss(
								res.World_boss.Boss_id,
								worldbossPart.Part_id,
								tacticType,
								p.GetHeroIds(),
								p.GetSlotIndex(),
								(MsgWorldbossBattleResponse r) => {
									// On success, the battle report from the response is loaded
									// into the battle scene.
									BattleScene.Load(r.Report_id, r.Battle_report);
							},
							(int c, string m, string mc) => {
								// On a server error, only the transition popup is closed; no retry
								// is made.
								TransitionPopup.RequestClose();
							});
					}
				}
		}, null);
	}

	void OnReward() {
		WorldBossRewardPopup.Open();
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
		Net.Instance.GetWorldBossInfo((MsgWorldbossInfoResponse res) =>{
			this.res = res;
			callback();
		});
	}

	protected override void SetContents() {
		lifeTimeBar.Init(res.World_boss.GetLifeTimer());
		hpBar.SetValue((float)res.World_boss.GetHp(), (float)res.World_boss.GetMaxHp());
		// The first part is selected before the grid is filled, so the detail panels show a part
		// from the start; Parts must not be empty.
		SetPart(res.World_boss.Parts[0]);
		partGrid.SetModel(this, res.World_boss.Parts);
		// Renders as the WORLD_BOSS_ATK_CNT text followed by e.g. "2/5" for a count of 2 out of a
		// max of 5.
		countLeft.SetText("{0} {1}/{2}", Message.Get("WORLD_BOSS_ATK_CNT"), res.World_boss.All_out_count, res.World_boss.All_out_max);
	}

	public void SetPart(MsgWorldBossPart part) {
		// worldbossPart is assigned before the hero check, so a part without heroes still becomes
		// the attack target.
		worldbossPart = part;
        if(part.Heroes.IsEmpty()){
            valvanor.log.Assert.Fail(this, "no world boss part info");
            return;
        }
		bossThumbnail.SetHero(part.Heroes[0]);
        // An All_out_factor of 30 reads as the ATTACK_ALL_T text, then " 30%", then the UP text.
        totalAttackDamage.SetText("{0} {1}%{2}", Message.Get("ATTACK_ALL_T"), part.All_out_factor, Message.Get("UP"));
		partDropItemGrid.SetModel(this, part.Attack_rewards);
		partClearItemGrid.SetModel(this, part.Clear_rewards);
	}

	protected override void PostClose() {
    }

	protected override void OnFocusImpl (bool focus, object triggerObj){}

	public static void Open(Action<WorldBossPopup> callback = null) {
        PopupManager.Open<WorldBossPopup>(callback: callback);
	}
}
