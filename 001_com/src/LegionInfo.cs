/*
 * Fills the legion detail widgets from one MsgLegion. It shows the leader, description, emblem,
 * name, level, rank, experience bar, member count, might, join mode and medal count. The tooltip
 * is optional and is only set when assigned.
 */
using UnityEngine;

using valvanor.ngui;
using TTypes;

public class LegionInfo : MonoBehaviour {
	public LegionEmblem emblem;
	public UILabel legionName;
	public UILabel legionRank;
	public UILabel legionLevel;
	public UILabel memberCount;
	public UILabel troopsCount;
	public UILabel membershipType;
	public UILabel medalCount;
	public UILabel leaderName;
	public UILabel guildDesc;
	public UIProgressBar bar;
	public UILabel barText;
	public Information tooltip;

	public void SetLegion(MsgLegion legion) {
		leaderName.SetText(legion.Leader_name);
		guildDesc.SetText(legion.Desc);
		
		emblem.SetEmblem(legion);
		legionName.SetText(legion.Name);
		legionLevel.SetPlainNumber(legion.Level);

		legionRank.SetPlainNumber(legion.Rank);
		// The numeric rank is written first; newbie legions then have it replaced by message
		// "1530".
		if(legion.Type_legion == "LEGION_NEWBIE") {
			legionRank.SetMessage("1530");
		}
		bar.SetValue(legion.Exp, legion.Exp_max);
		// Example: Exp 30 with Exp_max 100 shows "30/100", and the bar receives the same pair.
		barText.SetText("{0}/{1}", legion.Exp, legion.Exp_max);
		
		memberCount.SetText("{0}/{1}", legion.Member_count, legion.Member_count_max);
		troopsCount.SetPlainNumber(legion.Might);
		// Auto_join picks the message key for the membership label.
		membershipType.SetMessage(legion.Auto_join? "JOIN_USE" : "JOIN_UNUSE");

		medalCount.SetPlainNumber(legion.Medal_count); // 메달 수
		if(tooltip != null) {
			tooltip.Init(Message.Get("4907"));
		}
	}
}
