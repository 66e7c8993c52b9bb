/*
 * Grid row for one legion: emblem, name, rank with its change, power and medals, plus a
 * member-list button that calls back through BattleLegionCellData.
 */
using UnityEngine;
/// <summary>
/// 뉴 배틀필드 - 소속된 레기온 정보
/// </summary>
public class BattleLegionCell : valvanor.ngui.UIGridCell {
	public LegionEmblem emblem;
	public UILabel title;
	public UILabel rank;
	public UILabel power;
	public UILabel medal;
	public UIButton showMemberButton;

	BattleLegionCellData data;

	protected override void InitCell(object val) {
		this.data = val as BattleLegionCellData;
		var legion = data.legion;
		// A null legion leaves every widget as it was.
		if(legion != null) {
			emblem.SetEmblem(legion);
			title.SetText(legion.Name);
			string diffText = string.Empty;
			// N0 keeps the minus sign, so +3 gives "(+3)", -2 gives "(-2)" and 0 adds nothing.
			if(legion.Rank_delta > 0) {
				diffText = string.Format("(+{0:N0})", legion.Rank_delta);
			} else if(legion.Rank_delta < 0) {
				diffText = string.Format("({0:N0})", legion.Rank_delta);
			}
			rank.SetText(legion.Rank + Message.Get("LEGION_RANK") + diffText);
			power.SetPlainNumber(legion.Battle_pow);
			medal.SetPlainNumber(legion.Medal_count);
			// The member button is enabled only when the legion has members.
			showMemberButton.isEnabled = (data.legion.Member_count > 0);
			showMemberButton.SetCallback(OnShowMemberList);
		}
	}

	void OnShowMemberList() {
		data.OpenMemberList();
	}
}
