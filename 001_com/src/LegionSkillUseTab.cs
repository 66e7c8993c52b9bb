/*
 * Tab that lists a legion's active skills in one grid, taken from the skill response held by the
 * enclosing LegionSkillPopup. GetLegion returns that popup's legion data.
 */
using System;
using UnityEngine;
using valvanor.ngui;

public class LegionSkillUseTab : UITab {
	public UIGridLayout skillGrid;

	private MsgLegionSkillResponse res;

	protected override void Init() {
	}

	protected override void GetContents(object seed, Action callback) {
		res = GetContainer<LegionSkillPopup>().GetLegion().res;
		callback.Call();
	}

	protected override void SetContents() {
		skillGrid.SetModel(this, res.Active_skills);
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
	}

	public MsgLegionSingle GetLegion() {
		return GetContainer<LegionSkillPopup>().GetLegion().legions;
	}
}
