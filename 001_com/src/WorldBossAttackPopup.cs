/*
 * Deployment popup for a world boss attack, driven entirely by the AttackPopupData passed as seed.
 * The boss formation is shown read-only, the offense formation is editable, and the select view
 * lists the offense heroes. Callers read the chosen formation through GetHeroIds and GetSlotIndex.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class WorldBossAttackPopup : PopupBase {
	public const string ATTACK_BUTTON = "attackButton";
	public const string AUTO_DEPLOY_BUTTON = "autoDeployButton";
	public UILabel offenseLord;
	public UILabel defenseLord;
	public HeroDeployView bossView;
	public HeroDeployView offenseView;
	public DeploySelectView selectView;

	private AttackPopupData data;

	protected override void Init(UIWindow window) {
		window.SetCallback(CLOSE, Close);
		window.SetCallback(ATTACK_BUTTON, OnAttack);
		window.SetCallback(AUTO_DEPLOY_BUTTON, OnAutoDeploy);
		bossView.readOnly = true;
		offenseView.readOnly = false;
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
		// No server call is made here: the seed is stored and callback runs at once.
		data = seed as AttackPopupData;
		callback();
	}

    protected override void SetContents() {
        bossView.Init(data.defenseHeroes, data.offenseHeroes);
        selectView.SetHeroList (data.offenseHeroes, null, new HeroCellFilter (HeroSelectView.DefaultSelectableFilter));
	}

	void OnAutoDeploy()
	{
	}

	void OnAttack()
	{
		// For non-explore attacks, any deployed hero below its maximum HP triggers a confirmation;
		// for example, heroes at 100/100 and 80/100 set needRecover to true. The popup closes on
		// OK. It closes directly when every hero is at full HP or when exploring.
		if (!data.explore) {
			HeroMap heroMap = Net.Instance.GetHeroes ();
			bool needRecover = false;
			foreach (string heroId in GetHeroIds()) {
				MsgHero hero = heroMap.GetHero (heroId);
				needRecover |= hero.GetHp () < hero.Hp_max;
			}

			if (needRecover) {
				ConfirmPopup.OpenMessage ("WARNING", "CONFIRM_UNIT_COUNT", "OK", (ConfirmPopup p) => {
					if (p.GetClickedButton () == "ok_button") {
						Close ();
					}
				});
			} else {
				Close ();
			}
		} else {
			Close ();
		}
	}

	public List<string> GetHeroIds() {
		return offenseView.GetHeroIds();
	}

	public List<int> GetSlotIndex() {
		return offenseView.GetSlotIndex();
	}

    public List<int> GetItems() {
        return null;
    }

	protected override void PostClose() {
	}

    protected override void OnFocusImpl(bool focus, object triggerObj) {}
	
	public static void Open(AttackPopupData data, Action<WorldBossAttackPopup> callback) {
        PopupManager.Open<WorldBossAttackPopup>(data, callback: callback);
    }
}
