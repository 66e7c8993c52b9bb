/*
 * Shows a panel for choosing emblems. Show stores the close callback, copies the current indices
 * into the preview emblem and activates the panel. OnEmblem fills the category 1 and category 3
 * grids. OnClose hides the panel and then runs the callback. OnSelectEmblem only swaps the preview
 * textures and leaves the stored indices unchanged. GetEmblem therefore copies back whatever
 * indices the preview emblem last received through SetEmblem.
 */
using valvanor.ngui;
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.unicore;
using com.evlalix.network;

public class LegionEmblemSelector : MonoBehaviour {
	public LegionEmblem emblem;
	public UIButton closeButton;
	public UIGridLayout emblem1Grid;
	public UIGridLayout emblem2Grid;
	public UIGridLayout emblem3Grid;
	Action callback;


	void Start () {
	}

	public void Show(LegionEmblem current, Action callback) {
		this.callback = callback;
		emblem.SetEmblem(current.GetE1(), current.GetE2(), current.GetE3());
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Hiding comes before the callback, so the callback sees the panel already inactive.
	/// </summary>
	void OnClose() {
		gameObject.SetActive(false);
		callback.Call();
	}

	void OnEmblem() {
		MsgEmblem embSetting = Net.Instance.GetSetting().Legion_emblem;
		// Emblem1셋팅
		SetEmblemGrid(emblem1Grid, 1, embSetting.Emblem1_max);

		// Emblem3셋팅
		SetEmblemGrid(emblem3Grid, 3, embSetting.Emblem3_max);
	}

	/// <summary>
	/// Builds category*100 + 1 through category*100 + max. A max of zero or less gives an empty
	/// model, and no current cell is preselected here.
	/// </summary>
	void SetEmblemGrid(UIGridLayout grid, int category, int max) {
		List<int> list = new List<int>();
		for(int i=1; i<=max; i++) {
			list.Add(category*100 + i);
		}
		grid.SetModel(this, list);
	}
	
	internal void OnSelectEmblem(int no) {
		int category = no/100;
		if(category == 1) {
			LegionEmblem.SetTex(emblem.emblem1, no);
		} else if(category == 2) {
		} else if(category == 3) {
			LegionEmblem.SetTex(emblem.emblem3, no);
		}
	}
	
	public void GetEmblem(LegionEmblem e) {
		e.SetEmblem(emblem.GetE1(), emblem.GetE2(), emblem.GetE3());
	}

}
