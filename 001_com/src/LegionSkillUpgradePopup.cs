/*
 * Popup that shows a legion skill at its current and next level with its upgrade costs, and
 * upgrades the skill when the legion's seals cover every cost. The caller passes a
 * LegionSkillUpgradeData as the seed with its seals filled in, and GetSealCount reads those seals
 * for the cost check. On success the server response is stored in ret_data and the popup closes,
 * so the open callback can apply it. Both success and failure report an analytics event through
 * Sway.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class LegionSkillUpgradePopup : PopupBase {
	public const string UPGRADE_BUTTON = "upgrade_btn";
	public const string CANCEL_BUTTON = "cancel_btn";

	public TexLoader	skillIcon1;
	public TexLoader	skillIcon2;

	public UILabel		skillName1;
	public UILabel		skillName2;

	public UILabel		skillDesc1;
	public UILabel		skillDesc2;

	public ObjSwitch view;
	public ObjSwitch btnSwitch;

	public UILabel		labelWarning;

	public UIGridLayout grid_cost;

	private LegionSkillUpgradeData data;

	/// <summary>
	/// Reset to null in PreOpen and set only in the upgrade response callback.
	/// </summary>
	public MsgLegionSkillupResponse ret_data = null;

	protected override void Init(UIWindow window) {
		window.AddCallback(UPGRADE_BUTTON, OnUpgrade);
		window.AddCallback(CANCEL_BUTTON, Close);
	}

	protected override void PreOpen() {
		ret_data = null;
	}

	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void SetContentsLazy() {}

	protected override void GetContents(object seed, Action callback) {
		data = seed as LegionSkillUpgradeData;
		callback.Call();
	}

	protected override void SetContents() {
		MsgLegion l = Net.Instance.GetMyLegion();
		SetIcon(skillIcon1, data.skill);
		SetIcon(skillIcon2, data.skill);

		// Level 0 shows the bare name; higher levels get a prefix such as Lv.2 followed by the
		// name.
		if(data.skill.Level > 0) {
			skillName1.SetText("Lv.{0} {1}", data.skill.Level, data.skill.Name);
		} else {
			skillName1.SetText(data.skill.Name);
		}

		skillName2.SetText("Lv.{0} {1}", (data.skill.Level + 1), data.skill.Name);

		skillDesc1.SetText(data.skill.Desc);

		// At max level both switches show their max state and the next-level description is not
		// set.
		if(data.skill.Level == data.skill.Level_max) {
			view.Set("max");
            btnSwitch.Set("max");
		} else {
			skillDesc2.SetText(data.skill.Desc_next);
            view.Set("enable");
            btnSwitch.Set("enable");
		}

		grid_cost.SetModel(this, data.skill.Next_costs);

		// The upgrade button is enabled only when the legion level is at least Need_legion_lv;
		// otherwise the warning label states the required level.
		window.GetButton(UPGRADE_BUTTON).SetButtonActive(l.Level >= data.skill.Need_legion_lv);

		if(l.Level >= data.skill.Need_legion_lv) {
			labelWarning.SetText(string.Empty);
		} else {
			labelWarning.SetText("{0} Lv.{1} {2}", Message.Get("885"), data.skill.Need_legion_lv, Message.Get("NEED"));
		}
	}

	protected override void PostClose() {
	}

	/// <summary>
	/// A null id, or an id that matches no seal, gives 0.
	/// </summary>
	public int GetSealCount(string seal_id) {
		if(seal_id != null) {
			foreach(var p in data.seals) {
				if(p.Seal_id == seal_id) {
					return p.Count;
				}
			}
		}

		return 0;
	}

	public static void Open(LegionSkillUpgradeData data, Action<LegionSkillUpgradePopup> callback = null) {
		PopupManager.Open<LegionSkillUpgradePopup>(data, callback);
	}

	private void SetIcon(TexLoader t, MsgLegionSkill skill) {
		if(skill != null && skill.Id.IsNotEmpty()) {
			t.SetLegionSkillIcon(skill.Id);
		} else {
			t.Clear();
		}
	}

	private void OnUpgrade() {
		bool isOK = true;
		bool isOK2 = true;
		bool isOK3 = true;

		int[] need_res = new int[3];
		int[] have = new int[3];

		// Costs are sorted into slots by id: SEAL_GOLD is slot 0, SEAL_FOOD is slot 1 and any
		// other id is slot 2. For example, 100 gold needed with 60 held clears isOK and records
		// need 100 and have 60.
		foreach(var p in data.skill.Next_costs) {
			int seal_need_count = GetSealCount(p.Cost_id);

			if(p.Cost_id == "SEAL_GOLD") {
				if(p.Need_count > seal_need_count) {
					isOK = false;
				}
                need_res [0] = p.Need_count;
                have[0] = seal_need_count;

			} else if(p.Cost_id == "SEAL_FOOD") {
				if(p.Need_count > seal_need_count) {
					isOK2 = false;
				}
                need_res [1] = p.Need_count;
                have[1] = seal_need_count;
			} else {
				if(p.Need_count > seal_need_count) {
					isOK3 = false;
				}
                need_res [2] = p.Need_count;
                have[2] = seal_need_count;
			}
		}

        // The copy constructor makes a new dictionary, so the Adds below leave the base parameters
        // unchanged. Add throws if one of these keys is already present.
        Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
        param.Add("gld_name", Net.Instance.GetMyLegion().Name);
        param.Add("gld_serial", Net.Instance.GetMyLegion().Id);
        param.Add("gld_lv", Net.Instance.GetMyLegion().Level.ToString());
        param.Add("gld_exp", Net.Instance.GetMyLegion().Exp.ToString());
        param.Add("gld_skill", data.skill.Id);
        param.Add("gld_skill_lv", (data.skill.Level + 1).ToString());

		if(isOK && isOK2 && isOK3) {
			Net.Instance.LegionSkillUpgrade(data.skill.Id, delegate(MsgLegionSkillupResponse res) {
                // Costs are logged as negative changes, so needing 100 gold logs -100.
                param.Add("ch_gld_gold", (-need_res[0]).ToString());
                param.Add("ch_gld_food", (-need_res[1]).ToString());
                param.Add("ch_gld_essence", (-need_res[2]).ToString());
                Sway.trackEvent("gld_skill_up", param);

				this.ret_data = res;
				Close();
			});
		} else {
		    // Shortfalls are clamped at zero: 100 needed with 60 held logs 40, and 50 needed with
		    // 80 held logs 0.
		    param.Add("gld_gold_lack", (need_res[0] - have[0] > 0) ? (need_res[0] - have[0]).ToString() : 0.ToString());
			param.Add("gld_food_lack", (need_res[1] - have[1] > 0) ? (need_res[1] - have[1]).ToString() : 0.ToString());
            param.Add("gld_essence_lack", (need_res[2] - have[2] > 0) ? (need_res[2] - have[2]).ToString() : 0.ToString());

            // On failure the logged level is the current one, which replaces the next level added
            // above.
            param ["gld_skill_lv"] = data.skill.Level.ToString();

            Sway.trackEvent("gld_skill_up_fail", param);

			MessagePopup.OpenMessage("SYSTEM", "4833", "OK", null);
		}

	}

	private void OnGo() {
		Net.Instance.UseLegionActiveSkill(data.skill.Id, delegate(MsgLegionActiveskillResponse ret) {
			string msg = string.Format("{0} {1}", ret.Active_skill.Skill.Name, Message.Get("4831"));
			TitleMessagePopup.OpenTitleMessagePopup(null, msg);
			data.seals = ret.Seals;
			Close();
		});

	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {}
}

public class LegionSkillUpgradeData {
	public MsgLegionSkill skill;
	public bool is_active;
	public bool is_usable;
	public List<MsgLegionSeal> seals;

	public LegionSkillUpgradeData(MsgLegionSkill skill, bool is_active, bool is_usable) {
		this.skill = skill;
		this.is_active = is_active;
		this.is_usable = is_usable;
	}
}
