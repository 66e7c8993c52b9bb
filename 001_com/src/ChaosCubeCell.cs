/*
 * Grid cell for one chaos cube row. It colours the box by row index, shows the remaining count and
 * time, and fills a reward grid with the cube's ultimate rewards tagged by row. It also chooses
 * one of four pick-button layouts. Clicking pick sends the pick request, and the history button
 * opens ChaosCubeHistory.
 */
using System.Collections.Generic;
using UnityEngine;

using com.evlalix.network;
using valvanor.util;
using valvanor.ngui;
using valvanor.scene;

/// <summary>
/// Pairs a reward with the row of the cube it came from. ChaosCubeItemCell reads the row to colour
/// row 1 names green.
/// </summary>
public class RewardSet {
	public int chaosRow;
	public MsgReward reward;
};

public class ChaosCubeCell : UIGridCell {

	public UILabel remain;
	public TimerBar timerbar;

	public UIButton pickButtonFree;
	public UILabel btnText1;

	public UIButton pickButtonTicket;
	public UILabel btnText2;
	
	public UIButton pickButtonSp;
	public UILabel btnText3_1;
	public UILabel btnText3_2;
	
	public UIButton pickButton;
	public UILabel btnText4;
	
	public UIGridLayout rewardGrid;
	
	public TexLoader bg1;
	public TexLoader bg2;
	public TexLoader bg3;
	
	public ObjSwitch boxSwitch;
	public ObjSwitch btnSwitch;
	
	public MsgChaosCube cube;

	protected override void InitCell(object val) {
		CubeRow cubeRow = (CubeRow)val;
		int row = cubeRow.row;
		
		// set box texture
		if (row % 3 == 0){
			boxSwitch.Set("yellow");
		} else if (row % 3 == 1){
			boxSwitch.Set("red");
		} else {
			boxSwitch.Set("purple");
		}
			
		cube = cubeRow.cube;

		// remaining cube
		string count = cube.Cube_remains.ToString();
		UILabelEx.SetText(remain, count);

		// remaining time
		timerbar.Init(new TimerData(LocalTime.TimeLeftToLocalTime(cube.Expires_in)));

		List<RewardSet> rewardSet = new List<RewardSet>();
		foreach (var rd in cube.Ultimate_rewards)
		{
			RewardSet set = new RewardSet();
			set.reward = rd;
			set.chaosRow = row;	
			rewardSet.Add (set);
		}
		rewardGrid.SetModel(this, rewardSet);
		
		// vip, ticket, sp, normal

		if (cube.Vip_count > 0 ){
			btnSwitch.Set("free" );
			string text1 = Message.Get("FREE_PICK") + cube.Vip_count + Message.Get("ROUND");
			UILabelEx.SetText(btnText1, text1);
		} else if ( cube.Ticket.Count > 0) {
			btnSwitch.Set( "ticket" );
			UILabelEx.SetText(btnText2, cube.Ticket.Count.ToString());
		} else if ( cube.Is_discount == true) {
			btnSwitch.Set( "sp" );
			UILabelEx.SetText(btnText3_1, cube.Usual_cost.ToString());
			UILabelEx.SetText(btnText3_2, cube.Discount_cost.ToString());
		} else {
			btnSwitch.Set( "normal" );
			UILabelEx.SetText(btnText4, cube.Usual_cost.ToString());
		}
	}

	public void OnClickBtn(){
		Net.Instance.PickChaosCube( cube.Id, cube.Is_discount, h => {
		});
	}

	public void OnHistory (){
		ChaosCubeHistory.Open(cube);
	    }
	

}
