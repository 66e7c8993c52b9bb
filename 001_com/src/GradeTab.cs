/*
 * A tab for one hero grade. SetData stores that grade's collected and full card lists, hooks the
 * click and fills the progress bar. SetInfo, called by the popup when the tab is chosen, fills the
 * hero grid with every card of the grade, each marked as collected or not. Clicks are passed to
 * tabCallback, which the popup assigns.
 */
using UnityEngine;
using System.Collections.Generic;

public class GradeTab : MonoBehaviour {

	public valvanor.ngui.UIGridLayout 	heroGrid;
	public UIButton						tabBtn;
	public GameObject					stamp;
	public UILabel						title;
	public UIProgressBar				progressBar;

	public System.Action<GradeTab> 		tabCallback;

	[HideInInspector]public GradeTabData 		data;

	public void SetData (GradeTabData data) {
		this.data = data;
		UIButtonEx.SetCallback (tabBtn, OnTabClick);
		UIButtonEx.SetButtonActive (tabBtn, true, true);

		// The progress is collected count over total count. For example, 3 of 12 gives 0.25.
		progressBar.value = (float)data.collected.Card_ids.Count / (float)data.all.Card_ids.Count;
	}

	public void SetInfo () {
		List<CollectionCellData> list = new List<CollectionCellData> ();

		foreach(string id in data.all.Card_ids) {
			CollectionCellData cellData = new CollectionCellData();
			cellData.cardId = id;
			// When nothing is collected, isCollect keeps its default value.
			if(data.collected.Card_ids.IsNotEmpty() == true ) {
				cellData.isCollect = (data.collected.Card_ids.Contains(id)) ? true : false;
			}

			list.Add (cellData);
		}

		progressBar.value = (float)data.collected.Card_ids.Count / (float)data.all.Card_ids.Count;

		// The scroll is reset before the new model is set, so a new tab opens at the top of its
		// grid.
		heroGrid.ResetPosition ();
		heroGrid.SetModel (this, list);
	}

	private void OnTabClick () {
		tabCallback.Call (this);
	}
}

public class GradeTabData {
	public MsgHeroWiki 	collected;
	public MsgHeroWiki 	all;

	public GradeTabData (MsgHeroWiki collected, MsgHeroWiki all) {
		this.collected = collected;
		this.all = all;
	}

}
