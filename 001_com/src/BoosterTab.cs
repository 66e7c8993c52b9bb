/*
 * Lists the lord's boosters in a grid. GetContents reads the list from the cached lord,
 * SetContents hands it to the grid, and a "lord.changed" event triggers Refresh.
 */
using valvanor.ngui;
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;


public class BoosterTab : UITab {
	public UIGridLayout grid;

	protected override void Init() {
		RegisterEvent("lord.changed", Refresh);
	}
	protected override void PreOpen () { }
	private List<MsgBooster> booster;
	protected override void GetContents(object seed, System.Action callback) {
		booster= Net.Instance.GetLord().Boosters;
		callback();
	}
	protected override void SetContents() {
		grid.SetModel(this, booster);
	}
	protected override void PostClose () { }
}
