/*
 * Fills one grid cell from a MsgLeague. It loads the icon for Type_league, switches to that type's
 * name-label group, writes the name into the matching label, and shows the league's single reward
 * in a nested grid.
 */
using valvanor.ngui;
using UnityEngine;
using System.Collections.Generic;

public class LeagueRewardCell : UIGridCell {

	public TexLoader texLeague;
	public UILabel name_joker;
	public UILabel name_diamond;
	public UILabel name_gold;
	public UILabel name_silver;
	public UILabel name_bronze;
	public valvanor.scene.ObjSwitch switch_name;
	public UIGridLayout grid;
	
	protected override void InitCell(object val) 
	{
		MsgLeague league = val as MsgLeague;
		texLeague.SetLeagueIcon(league.Type_league);

		// A Type_league outside the five listed values still drives the switch, but it leaves
		// every name label unchanged.
		switch_name.Set(league.Type_league);
		if(league.Type_league == "JOKER")
		{
			name_joker.SetText(league.Name);
		}
		
		else if(league.Type_league == "DIAMOND")
		{ 
			name_diamond.SetText(league.Name);
		}
		
		else if(league.Type_league == "GOLD")
		{
			name_gold.SetText(league.Name);
		}
		
		else if(league.Type_league == "SILVER")
		{
			name_silver.SetText(league.Name);
		}
		
		else if(league.Type_league == "BRONZE")
		{
			name_bronze.SetText(league.Name);
		}
		
		// SetModel takes a list, so the single reward is wrapped in a one-item list.
		List<MsgReward> temp_values = new List<MsgReward>();
		temp_values.Add(league.Reward);
		grid.SetModel(this, temp_values);
	}
}
