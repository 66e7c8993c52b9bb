/*
 * Legion tab: GetContents requests the legion index and stores the response, which SetContents
 * then uses to fill the legion grid and the world boss, PvP and conquest cells.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

/// <summary>
/// 뉴 배틀필드 - 소속된 레기온 정보
/// </summary>

public class BattleFieldTab : UITab {
	public UIGridLayout legionGrid;
	public UIGridLayout battleGrid;
	public BattleFieldPvPCell pvpCell;
	public BattleFieldAtarakCell atarakCell;
	public BattleFieldWorldBossCell worldBossCell;
	MsgLegionIndexResponse res;
	protected override void Init() {
	}
	
	protected override void GetContents (object seed, Action callback)
	{
		Net.Instance.GetLegion(delegate(MsgLegionIndexResponse res) {
			this.res = res;
			callback.Call();
			
		});
	}

	protected override void SetContents ()
	{
		// The own legion always comes first; the opponent is added only when present, so the grid
		// has one or two rows.
		var legions = new List<BattleLegionCellData>();
		legions.Add(new BattleLegionCellData(res.Legion_pair.Legion, OpenMyMemberList));
		if (res.Legion_pair.Opp_legion != null) {
			legions.Add(new BattleLegionCellData(res.Legion_pair.Opp_legion, OpenOpMemberList));
		}
		legionGrid.SetModel(this, legions);

		worldBossCell.Init(res);
		battleGrid.InvalidateLayout();
		pvpCell.Init(res);
		atarakCell.Init(res);
	}
	protected override void PreOpen() {
	}

	protected override void PostClose() {} 

	/// <summary>
	/// The own row opens the member list with a null legion, the opponent row with that row's
	/// legion.
	/// </summary>
	void OpenMyMemberList(BattleLegionCellData data) {
		LegionMemberListPopup.Open(null, null);
	}
	void OpenOpMemberList(BattleLegionCellData data) {
		LegionMemberListPopup.Open(data.legion, null);
	}
}

/// <summary>
/// Pairs a legion with the action its row runs; OpenMemberList passes this object back to that
/// action.
/// </summary>
class BattleLegionCellData {
	public MsgLegion legion;
	public Action<BattleLegionCellData> showMemberAction;
	public BattleLegionCellData(MsgLegion legion, Action<BattleLegionCellData> showMemberAction) {
		this.legion = legion;
		this.showMemberAction = showMemberAction;
	}
	public void OpenMemberList() {
		showMemberAction(this);
	}
}
