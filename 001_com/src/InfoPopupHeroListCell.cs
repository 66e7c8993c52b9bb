/*
 * Builds one grid row listing heroes of a single grade. The row's grade string picks which one of
 * five star objects is shown and which message id the title gets. Each card id is wrapped as its
 * own child cell and handed to a nested grid.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;

public class InfoPopupHeroCellData {
	public string card_id;
	public InfoPopupHeroCellData(string card_id) {
		this.card_id = card_id;
	}
}

public class InfoPopupHeroListCell : UIGridCell {
	public UILabel title;
	public UIGridLayout heroGrid;

	public GameObject oneStar;
	public GameObject twoStar;
	public GameObject threeStar;
	public GameObject fourStar;
	public GameObject fiveStar;

	InfoPopupHeroListCellData data;

	/// <summary>
	/// All five stars are switched off first, so a reused cell never keeps the previous row's star.
	/// A grade matching none of the five strings leaves every star hidden and the title unchanged.
	/// For example, "EPIC" shows only fourStar.
	/// </summary>
	protected override void InitCell(object val) {
		data = val as InfoPopupHeroListCellData;
		oneStar.SetActive(false);
		twoStar.SetActive(false);
		threeStar.SetActive(false);
		fourStar.SetActive(false);
		fiveStar.SetActive(false);

		// One child cell per id, so three card ids yield three hero cells in heroGrid, with this
		// cell passed as their owner.
		var cells = new List<InfoPopupHeroCellData>();
		foreach (var d in this.data.card_ids) {
			cells.Add(new InfoPopupHeroCellData(d));
		}
		heroGrid.SetModel(this, cells);

		if(this.data.grade == "LEGEND") { 
			fiveStar.SetActive(true);
			title.SetMessage("2852");
		}
		if(this.data.grade == "EPIC") {
			fourStar.SetActive(true);
			title.SetMessage("2851");
		}
		if(this.data.grade == "SPECIAL") {
			threeStar.SetActive(true);
			title.SetMessage("2850");
		}
		if(this.data.grade == "RARE") {
			twoStar.SetActive(true);
			title.SetMessage("2849");
		}
		if(this.data.grade == "NORMAL") {
			oneStar.SetActive(true);
			title.SetMessage("2848");
		}

	}
}

public class InfoPopupHeroListCellData {
		public List<string> card_ids;
		public string grade;
		public InfoPopupHeroListCellData(List<string> card_ids, string grade) {
				this.card_ids = card_ids;
				this.grade = grade;
		}
}
