/*
 * Grid cell for one chaos cube winner, showing level and name, family name, time since reward and
 * the reward grid, then resizing to fit.
 */
using System.Collections.Generic;
using UnityEngine;

using valvanor.ngui;
using valvanor.util;

public class ChaosCubeHistoryCell : UIGridCell {
	public UILabel lordName;
	public UILabel legion;
	public EnvelopContent size;
	public UIGridLayout rewardGrid;
	public TimerBefore timeBefore;
	
	protected override void InitCell(object val) {
		MsgChaosCubeWinner history = val as MsgChaosCubeWinner;
		// No separator is added: level 12 gives "Lv.12" followed directly by the name.
		UILabelEx.SetText(lordName, "Lv."+history.Member.Level.ToString() + history.Member.Name);
		UILabelEx.SetText(legion, history.Member.Family_name);
			
		// set time bar
		timeBefore.SetTime(history.Rewarded_ago);
	
		// set reward
		List<RewardSet> rewardSet = new List<RewardSet>();
		foreach (var rd in history.Rewards)
		{
			RewardSet set = new RewardSet();
			set.reward = rd;
			// Row 0 is used for every history reward, so none of them get the green row-1 name
			// colour.
			set.chaosRow = 0;
			rewardSet.Add (set);
		}
		rewardGrid.SetModel(this, rewardSet);	

		// resize rewardview and backgorunds

		size.Execute();
		
	}
}
