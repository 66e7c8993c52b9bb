/*
 * Grid cell for one hero collection. It shows the collection name, a fill bar of collected cards
 * over required cards and a new mark, and passes taps to the enclosing HeroCollectionPopup.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using System.Collections.Generic;

public class CollectionListCell : UILazyGridCell {
	public UIButton total;
	public UIButton button;

	public UILabel title;
	public UnityEngine.GameObject new_mark;
	public UIProgressBar collectionRate;

	public CollectionListCellData data;

	public bool isNmarkEnabled;

	protected override void InitData(object val) {
		data = val as CollectionListCellData;
	}

	protected override void InitCell() {
		title.SetText(data.collectionInfo.Name);
        // The mark shows only for an unrewarded collection whose collected count equals its card
        // count, e.g. 5 of 5 collected and not yet rewarded.
        isNmarkEnabled = (!data.collectionInfo.Is_rewarded && data.collectionInfo.Card_ids.Count == data.collectedHeroes.Count);
		new_mark.SetActiveEx(isNmarkEnabled);
		// The float casts avoid integer division, so 3 of 4 gives 0.75 rather than 0.
		collectionRate.value = (float)data.collectedHeroes.Count / (float)data.collectionInfo.Card_ids.Count;

		button.SetCallback(OnCollectionList);
	}

	private void OnCollectionList() {
		var parent = GetContainer<HeroCollectionPopup>();
		if(parent != null){
			parent.OnCollectionTab(this);
		}
	}

}

public class CollectionListCellData {
	public MsgHeroWikiCollection collectionInfo;
	public List<string> collectedHeroes;
}
