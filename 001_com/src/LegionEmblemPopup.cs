/*
 * Runs a popup that edits a copy of a caller's emblem. GetContents copies the seed emblem's
 * indices into the popup's own preview emblem. SetContents then fills the grids with numbered
 * choices and marks the current ones. The grids rely on the preview already holding those indices.
 * Each pick goes to OnSelectEmblem, which updates the preview. IsOk lets the caller check that the
 * OK button closed the popup before reading the new indices.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using valvanor.ngui;
using com.evlalix.network;

public class LegionEmblemPopup : PopupBase {
	public const string OK_BUTTON = "ok_btn";
	public valvanor.ngui.UIGridLayout[] emblemGrid;
	public LegionEmblem emblem;

	protected override void Init(UIWindow window) {
		window.SetCallback(OK_BUTTON, Close);
	}

	protected override void GetContents(object seed, Action callback) {
		LegionEmblem e = seed as LegionEmblem;
		emblem.SetEmblem(e.GetE1(), e.GetE2(), e.GetE3());
		callback.Call();
	}

	protected override void SetContents() {
		MsgEmblem embSetting = Net.Instance.GetSetting().Legion_emblem;
		// Emblem1셋팅
		SetEmblemGrid(emblemGrid[0], 1, embSetting.Emblem1_max);

		// Emblem3셋팅
		SetEmblemGrid(emblemGrid[2], 3, embSetting.Emblem3_max);
	}
	protected override void PreOpen(){}
	protected override void PostOpen(){}
	protected override void SetContentsLazy(){}
	protected override void PreClose(){}
	protected override void PostClose(){}

	public static void Open(LegionEmblem emblem, Action<LegionEmblemPopup> callback = null) {
		PopupManager.Open<LegionEmblemPopup>(emblem, callback);
	}

	/// <summary>
	/// Example: category 1 with max 3 gives the model [101, 102, 103]. List position n holds number
	/// category*100 + n + 1, so the stored zero-based index selects the matching cell.
	/// </summary>
	void SetEmblemGrid(UIGridLayout grid, int category, int max) {
		List<int> list = new List<int>();
		for(int i=1; i<=max; i++) {
			list.Add(category*100 + i);
		}
		grid.SetModel(this, list);

		if(category == 1) {
			grid.GetCellComponent<UIGridCell>(emblem.GetE1(), 0).SetSelected(true);
		}
		if(category == 3) {
			grid.GetCellComponent<UIGridCell>(emblem.GetE3(), 0).SetSelected(true);
		}
	}
	
	internal void OnSelectEmblem(int no) {
		// Example: no = 305 gives i = 4 and category 3, which stores the third emblem as index 4
		// so that SetEmblem maps it back to 305. Category 2 numbers change nothing.
		int i = no%100-1;

		int category = no/100;
		if(category == 1) {
			LegionEmblem.SetTex(emblem.emblem1, no);
			emblem.SetEmblem(i, emblem.GetE2(), emblem.GetE3());
		} else if(category == 2) {
		} else if(category == 3) {
			LegionEmblem.SetTex(emblem.emblem3, no);
			emblem.SetEmblem(emblem.GetE1(), emblem.GetE2(), i);
		}
	}

	public bool IsOk() {
		return GetClickedButton() == OK_BUTTON;
	}
	#region 상속
	protected override void OnFocusImpl(bool focus, object triggerObj) {}
	#endregion
}
