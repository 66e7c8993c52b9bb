/*
 * Grid cell showing one legion active skill: its icon, name, level, daily uses and description,
 * plus one action button. The button's state depends on whether a buff from this skill is still
 * running, whether the skill is usable, and whether it has any level. Pressing it asks the server
 * to use the skill and sends a tracking event. It then shows a title popup and redraws the cell
 * from the returned skill once the popup calls back.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

public class LegionActiveSkillCell : UIGridCell {
	public TexLoader tex;
	public UILabel labelName;
	public UILabel labelLevel;
	public UILabel labelLimit;
	public UILabel labelDesc;
	public UIButton btn;
	public UILabel labelBtn;
	public TimerBar timebar;
	public GameObject obj_unuse;

	internal MsgLegionActiveSkill active;

	public void Awake() {
		UIButtonEx.SetCallback(btn, OnSkillUse, false);
	}

	protected override void InitCell(object val) {
		active = val as MsgLegionActiveSkill;
		TexLoaderEx.SetLegionSkillIcon(tex, active.Skill.Id);
		UILabelEx.SetText(labelDesc, active.Skill.Desc);
		
		UILabelEx.SetText(labelBtn, Message.Get("4831"));
		// Example: level 5 of 5 shows in green, 3 of 5 shows plain, and level 0 leaves the label
		// empty.
		if (active.Skill.Level == active.Skill.Level_max) {
			UILabelEx.SetText(labelLevel, "[00ff00]Lv. {0} / {1}[-]", active.Skill.Level, active.Skill.Level_max);
		} else if(active.Skill.Level > 0){
			UILabelEx.SetText(labelLevel, "Lv. {0} / {1}", active.Skill.Level, active.Skill.Level_max);
		} else{
			UILabelEx.SetText(labelLevel, string.Empty);
		}
		// The remaining count is green when above zero and white at zero.
		UILabelEx.SetText(labelLimit, "{0}  [{1}]{2}[-] / {3} {4}", Message.Get("2238"), active.Daily_remains > 0 ? "00ff00" : "ffffff", active.Daily_remains, active.Daily_max, Message.Get("2239"));

		UILabelEx.SetText(labelName, active.Skill.Name);
		MsgLegionBuff buff = Net.Instance.IsLegionBuff(active.Skill.Id);

		// isBuff is true only when a buff exists for this skill and its timer has not run out.
		bool isBuff = false;
		if (buff != null) {
			TimerData timer = new TimerData(buff.Expires_in);
			if (!timer.IsOverOrNull()) {
				isBuff = true;
			}
		}

		// Both widgets are reset first so a reused cell does not keep the state of its previous
		// skill.
		timebar.gameObject.SetActive(false);
		obj_unuse.SetActiveEx(false);
		// Branches in order: a running buff hides the button and shows the timer, a usable skill
		// gets an enabled button, a levelled but unusable skill gets a disabled button with
		// another label, and level 0 shows the unused marker.
		if( isBuff) {
			timebar.gameObject.SetActive(true);
			timebar.Init(new TimerData(buff.Life_time, buff.Expires_in), null);
			btn.SetActiveEx(false);	
		} else if (active.Is_usable) {
			btn.SetActiveEx(true);
			btn.SetButtonActive(true, true);
		} else if (active.Skill.Level > 0) {
			btn.SetActiveEx(true);
			btn.SetButtonActive(false, true);
			UILabelEx.SetText(labelBtn, Message.Get("4949"));
		} else {
			btn.SetActiveEx(false);
			obj_unuse.SetActiveEx(true);
		}
	}


	public void OnSkillUse() {
		Net.Instance.UseLegionActiveSkill(active.Skill.Id, (ret) => {
			// The shared parameters are copied into a new dictionary so the keys added here stay
			// with this event. Add throws if the copy already holds one of these keys.
			var swayParams = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
			var myLegion = Net.Instance.GetMyLegion();
			swayParams.Add("gld_name", myLegion.Name);
			swayParams.Add("gld_serial", myLegion.Id);
			swayParams.Add("gld_lv", myLegion.Level.ToString());
			swayParams.Add("gld_exp", myLegion.Exp.ToString());
			swayParams.Add("gld_skill", active.Skill.Id);
			swayParams.Add("gld_skill_lv", active.Skill.Level.ToString());
			Sway.trackEvent ("gld_skill_use", swayParams);
			string skill_name = string.Format("{0} {1}", ret.Active_skill.Skill.Name, Message.Get("4831"));
			TitleMessagePopup.OpenTitleMessagePopup(null, skill_name, (p)=>{
				// The cell is redrawn from the skill the server returned, not from the old active
				// value.
				SetCell(null, ret.Active_skill);
			});
		}, null);
	}
}
