/*
 * Fills one reward grid cell from a MsgReward model, showing its icon, name and numeric value, and
 * wires the cell's button to OnCellClick.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class ExploreRewardCell : UIGridCell
{
		public TexLoader icon;
		public UILabel rwdName;
		public UILabel rwdValue;
		
		public UIButton button;
		
		private MsgReward rwd;

	protected override void InitCell (System.Object val)
		{
			rwd			= val as MsgReward;
			icon.SetRewardIcon(rwd);
			rwdName.SetText(rwd.Name);
			rwdValue.SetNumber(rwd.Value);
			
			button.SetCallback(OnCellClick);
		}

	private void OnCellClick()
		{
		}
}
