/*
 * Lists unlock notices in a grid from a StageUnlockPopupData seed. GetContents stores the seed,
 * and SetContents turns it into one or two UnlockCellData rows. UnlockCell renders each row as
 * either a hidden-stage image or the next area's spine animation. Every row shares the same seed;
 * only its Type differs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow), typeof(ToggleHandler))]
public class StageUnlockPopup : PopupBase {
	public UIGridLayout grid;

	private StageUnlockPopupData data;
	
	#region View
	protected override void Init(UIWindow window) {
		window.AddCallback("confirm", Close);
	}
	protected override void GetContents (object seed, System.Action callback) {
		data = seed as StageUnlockPopupData;

		callback();
	}
	
	protected override void SetContents () {
		var list = new List<UnlockCellData>();
		// A round above zero yields only the HIDDEN_STAGE row. A round of 0 or below also adds
		// STAGE_UNLOCK.
		if (data.round > 0) {
			// 새로운 지역이 열리기 전 : 지역 오픈
			list.Add(new UnlockCellData(data, UnlockCell.Type.HIDDEN_STAGE));
		} else {
			// 첫 번째 지역 : 지역 오픈 & 다음 지역
			list.Add(new UnlockCellData(data, UnlockCell.Type.HIDDEN_STAGE));
			list.Add(new UnlockCellData(data, UnlockCell.Type.STAGE_UNLOCK));
		}
		
		grid.SetModel(this, list);
	}
	
	protected override void PreOpen() {

	}
	protected override void PreClose() {

	}
	
	protected override void PostOpen() {

	}
	
	protected override void SetContentsLazy() {

	}	
	
	protected override void PostClose() {

	}	
	#endregion
	
	#region PlayerEvent
	private void OnAccept() {
		Close();
	}
	#endregion
	
	protected override void OnFocusImpl(bool focus, object triggerObj) {
		
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
	
	public static void Open(StageUnlockPopupData seed, Action<StageUnlockPopup> callback=null) {
		PopupManager.Open<StageUnlockPopup>(seed, callback);
	}
}

public class UnlockCell : UIGridCell {
	private const string SPINE_URL = "${CDN}/res/download/explore_stage/{0}.asset";
	public TexLoader imageTex;
	public SpineView spine;
	public UILabel desc;

	protected override void InitCell(object val) {
		var d = val as UnlockCellData;
		// Reactivated on each init, because the STAGE_UNLOCK branch may have hidden a reused cell.
		gameObject.SetActiveEx(true);
		var areaId = ExploreAreaId.GetAreaId(d.unlockData.fieldId);
		if(d.type == Type.HIDDEN_STAGE) {
			spine.SetActiveEx(false);
			imageTex.SetActiveEx(true);
			imageTex.Load(ExploreCell.RES_URL, areaId, areaId.ToText().ToLower(), 3);
			// Worked example: round 0 with fieldId 12 passes 1 and ((12-1)%10)+1+1 = 3 to the
			// message. fieldId 10 gives (9%10)+2 = 11, and fieldId 11 gives 2.
			desc.SetText(Message.Get("5349", d.unlockData.round + 1, ((d.unlockData.fieldId - 1) % 10) + 1 + 1));
		} else if (d.type == Type.STAGE_UNLOCK){
			// 다음 지역 해금
			imageTex.SetActiveEx(false);
			spine.SetActiveEx(true);
			var areaIds = ExploreAreaId.GetDefaultAreaIds();
			// A next area exists only when the current one is in the default list and is not its
			// last entry; otherwise the whole cell is hidden. The load callback stops the clips
			// once it receives a non-null skeleton.
			if (areaIds.Contains(areaId) && ExploreAreaId.GetAreaIndex(areaId) < areaIds.Length - 1) {
				var nextAreaId = areaIds[ExploreAreaId.GetAreaIndex(areaId) + 1];
				var key = Cdn.ReplaceVariable(SPINE_URL, nextAreaId.ToText().ToLower());
				spine.Load(key, (SkeletonAnimation s)=>{ if(s != null) s.StopClips(); });
				desc.SetText(Message.Get("5350", Message.Get(nextAreaId.id)));
			} else {
				gameObject.SetActiveEx(false);
			}
		}
	}
	
	public enum Type {
		HIDDEN_STAGE, 	// 새로운 지역 숨김 해제
		STAGE_UNLOCK,		// 폐쇄 지역 해방
	}
}

public class UnlockCellData {
	public StageUnlockPopupData unlockData;
	public UnlockCell.Type type;
	public UnlockCellData(StageUnlockPopupData data, UnlockCell.Type type) {
		this.unlockData = data;
		this.type = type;
	}
}


public class StageUnlockPopupData {
	public string areaName;
	public int round;
	public int fieldId;
	
	public StageUnlockPopupData(string areaName, int round, int fieldId) {
		this.areaName = areaName;
		this.round = round;
		this.fieldId = fieldId;
	}
}
