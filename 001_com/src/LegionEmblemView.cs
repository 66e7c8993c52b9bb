/*
 * Shows an emblem picker inside a larger view. Init wires the OK button to the caller's callback
 * and copies the current indices into the preview emblem. It then fills emblemGrid[0] with
 * category 1 choices and emblemGrid[1] with category 3 choices. Each grid marks its current cell.
 * Picks arrive at OnSelectEmblem, which reloads the preview texture and records the zero-based
 * index.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using valvanor.unicore;
using com.evlalix.network;

public class LegionEmblemView : MonoBehaviour {
	public UIGridLayout[] emblemGrid;
	public LegionEmblem emblem;
	public UIButton ok_btn;

	public void Init(LegionEmblem current, EventDelegate.Callback callback) {
		ok_btn.SetCallback(callback);
		emblem.SetEmblem(current.GetE1(), current.GetE2(), current.GetE3());
		MsgEmblem embSetting = Net.Instance.GetSetting().Legion_emblem;
		// Emblem1셋팅
		SetEmblemGrid(emblemGrid[0], 1, embSetting.Emblem1_max);

		// Emblem3셋팅
		SetEmblemGrid(emblemGrid[1], 3, embSetting.Emblem3_max);
	}

	void SetEmblemGrid(UIGridLayout grid, int category, int max) {
		List<int> list = new List<int>();
		for(int i=1; i<=max; i++) {
			list.Add(category*100 + i);
		}
		grid.SetModel(this, list);

		// The cell at list position GetE1 holds 100 + GetE1 + 1, the image currently shown.
		if(category == 1) {
			grid.GetCellComponent<UIGridCell>(emblem.GetE1(), 0).SetSelected(true);
		}
		if(category == 3) {
			grid.GetCellComponent<UIGridCell>(emblem.GetE3(), 0).SetSelected(true);
		}
	}
	
	internal void OnSelectEmblem(int no) {
		// Example: no = 103 gives i = 2 and category 1, so the first index becomes 2.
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
}
