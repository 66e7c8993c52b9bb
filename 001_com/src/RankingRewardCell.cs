/*
 * Reward plan row: a rank range label plus two grids fed from the same Rewards list, one with icon
 * URLs and one with the reward entries.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;

public class RankingRewardCell : UIGridCell {
	public UILabel rank;
	public UIGridLayout rewardIconGrid;
	public UIGridLayout rewardTextGrid;

	protected override void InitCell (object val) {
		var r = val as MsgRewardPlan;
		// Equal bounds show one number, e.g. 1; otherwise the label shows a range, so 4 and 10
		// give "4~10".
		if (r.Rank_min == r.Rank_max) {
			rank.SetText("{0:N0}", r.Rank_min);
		} else {
			rank.SetText("{0:N0}~{1:N0}", r.Rank_min, r.Rank_max);
		}
		List<string> urls = new List<string>();
		foreach (var reward in r.Rewards) {
			urls.Add(TexLoaderEx.GetRewardIconUrl(reward.Type_reward, reward.Id));
		}
		rewardIconGrid.SetModel(this, urls);
		rewardTextGrid.SetModel(this, r.Rewards);
	}
}
