/*
 * Grid cell for one donation ranking entry. The current lord's name is wrapped in the NGUI color
 * tag 00ff00 and other names in ffffff. Ranks 1 to 3 set their own switch state, while any other
 * rank sets "0".
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

public class LegionDonateRankCell : UIGridCell {
	public UILabel labelName;
	public UILabel labelPoint;
	public UILabel labelRank;
	public ObjSwitch rank_switch;
    internal MsgSealDonater donater;

	protected override void InitCell (object val) {
		donater = val as MsgSealDonater;

		labelName.SetText("[{0}]{1}[-]", Net.Instance.GetLord().Id == donater.Lord_id ? "00ff00" : "ffffff" ,donater.Lord_name);
	    labelPoint.SetNumber(donater.Donate_point);
		labelRank.SetNumber(donater.Rank);


		if(donater.Rank == 1) {
			rank_switch.Set("1");
		}else if(donater.Rank == 2) {
			rank_switch.Set("2");
		}else if(donater.Rank == 3) {
			rank_switch.Set("3");
		}else {
			rank_switch.Set("0");
		}
	}
}
