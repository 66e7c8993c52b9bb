/*
 * Tab that shows a legion's skills in three grids (active skills, growth passives and battle
 * passives) plus seal counts by cost type. It reads the skill response held by the enclosing
 * LegionSkillPopup and fills all grids once; the tab buttons only switch which grid is visible.
 * After an upgrade it copies the returned lists into that response and refills only the current
 * tab's grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class LegionSkillTab : UITab {
	public UIGridLayout skillGrid;
	public UIGridLayout passiveGrid_grow;
	public UIGridLayout passiveGrid_battle;

	// Tab
	public UIButton tabActive;
	public UIButton tabPassiveGrow;
	public UIButton tabPassiveBattle;

	// Seals
	public UILabel labelGold;
	public UILabel labelFood;
	public UILabel labelGem;

	/// <summary>
	/// 0 selects active skills, 1 growth passives, and any other value battle passives.
	/// </summary>
	private int tabNo = 0;

	private MsgLegionSkillResponse res;

	protected override void Init() {
		tabActive.SetCallback(OnActive);
		tabPassiveGrow.SetCallback(OnPassiveGrow);
		tabPassiveBattle.SetCallback(OnPassiveBattle);
	}

	protected override void GetContents(object seed, Action callback) {
		res = GetContainer<LegionSkillPopup>().GetLegion().res;
		callback.Call();
	}

	protected override void SetContents() {
		SetTab();
		SetData();
	}

	protected void SetData() {
		skillGrid.SetModel(this, res.Active_skills);

		List<MsgLegionSkill> grow = new List<MsgLegionSkill>();
		List<MsgLegionSkill> batt = new List<MsgLegionSkill>();

		// Passives of type P_DEVEL go to the growth grid; every other type goes to the battle
		// grid.
		foreach(var p in res.Passive_skills) {
			if(p.Type_skill == "P_DEVEL") {
				grow.Add(p);
			} else {
				batt.Add(p);
			}
		}

		passiveGrid_grow.SetModel(this, grow);
		passiveGrid_battle.SetModel(this, batt);

		SetSeal();
	}

	/// <summary>
	/// Refills only the grid matching tabNo and then the seal labels, so the other grids keep what
	/// they showed before.
	/// </summary>
	protected void SetDataType() {
		if(tabNo == 0) {
			skillGrid.SetModel(this, res.Active_skills);
		} else {
			List<MsgLegionSkill> grow = new List<MsgLegionSkill>();
			List<MsgLegionSkill> batt = new List<MsgLegionSkill>();

			foreach(var p in res.Passive_skills) {
				if(p.Type_skill == "P_DEVEL") {
					grow.Add(p);
				} else {
					batt.Add(p);
				}
			}

			if(tabNo == 1) {
				passiveGrid_grow.SetModel(this, grow);
			} else {
				passiveGrid_battle.SetModel(this, batt);
			}
		}

		SetSeal();
	}

	/// <summary>
	/// Each seal writes the label for its cost type. Any type other than GOLD or FOOD goes to the
	/// gem label, so with several such seals the last one in the list is shown.
	/// </summary>
	public void SetSeal() {
		foreach(var p in res.Seals) {
			if(p.Cost.Type_cost == "GOLD") {
				labelGold.SetNumber(p.Count);
			} else if(p.Cost.Type_cost == "FOOD") {
				labelFood.SetNumber(p.Count);
			} else {
				labelGem.SetNumber(p.Count);
			}
		}
	}

	public int GetSealCount(string seal_id) {
		foreach(var p in res.Seals) {
			if(p.Seal_id == seal_id) {
				return p.Count;
			}
		}

		return 0;
	}

	/// <summary>
	/// All grids are hidden first so that exactly one is visible. The current tab's button is set
	/// inactive and the other two active.
	/// </summary>
	protected void SetTab() {
		skillGrid.SetActiveEx(false);
		passiveGrid_grow.SetActiveEx(false);
		passiveGrid_battle.SetActiveEx(false);

		if(tabNo == 0) {
			tabActive.SetButtonActive(false);
			tabPassiveGrow.SetButtonActive(true);
			tabPassiveBattle.SetButtonActive(true);

			skillGrid.SetActiveEx(true);
		} else if(tabNo == 1) {
			tabActive.SetButtonActive(true);
			tabPassiveGrow.SetButtonActive(false);
			tabPassiveBattle.SetButtonActive(true);

			passiveGrid_grow.SetActiveEx(true);
		} else {
			tabActive.SetButtonActive(true);
			tabPassiveGrow.SetButtonActive(true);
			tabPassiveBattle.SetButtonActive(false);

			passiveGrid_battle.SetActiveEx(true);
		}
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
	}

	public MsgLegionSingle GetLegion() {
		return GetContainer<LegionSkillPopup>().GetLegion().legions;
	}

	/// <summary>
	/// An active skill whose buff timer is still running opens the buff popup instead. Otherwise
	/// the upgrade popup opens with the tab's seals so it can check the costs.
	/// </summary>
	public void OpenSkillUpgradePopup(MsgLegionSkill skill, bool is_active, bool is_usable) {
		if(is_active) {
			MsgLegionBuff buff = Net.Instance.IsLegionBuff(skill.Id);
			if(buff != null) {
				TimerData tData = new TimerData(buff.Expires_in);
				if (!tData.IsOverOrNull()) {
					LegionBuffPopup.Open( buff, null );
					return;
				}
			}
		}

		// is_active is passed as false here whatever the argument was.
		LegionSkillUpgradeData data = new LegionSkillUpgradeData(skill, false, is_usable);
		data.seals = res.Seals;

		LegionSkillUpgradePopup.Open(data, delegate(LegionSkillUpgradePopup p) {
			string skillName = data.skill.Name;

			// ret_data is non-null only after the upgrade request has answered, because the popup
			// clears it on every open.
			if(p.ret_data != null) {
				TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("1388"), delegate(TitleMessagePopup popup) {
					res.Active_skills = p.ret_data.Active_skills;
					res.Passive_skills = p.ret_data.Passive_skills;
					res.Seals = p.ret_data.Seals;

					SetDataType();
				});
			}
		});
	}

	public void OnActive() {
		tabNo = 0;
		SetTab();
	}

	public void OnPassiveGrow() {
		tabNo = 1;
		SetTab();
	}

	public void OnPassiveBattle() {
		tabNo = 2;
		SetTab();
	}
}
