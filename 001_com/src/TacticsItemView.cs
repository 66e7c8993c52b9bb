/*
 * Lists tactics in a grid, shows the name, effect, description and rune price of the selected one,
 * and runs the purchase flow. Cells call OnSelectItem when tapped. The buy button reads the grid's
 * selected cell, checks the rune balance, asks for confirmation and buys one unit.
 */
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;

public class TacticsItemView : MonoBehaviour
{
	public UILabel title;
   	public valvanor.ngui.UIGridLayout grid;
   	public UILabel itemTitle;
   	public UILabel itemEffect;
   	public UILabel itemDesc;
	public UILabel price;
  	public UIButton buyButton;

	private IEnumerable<MsgTactic> tactics;
	private TacticsPopupType popupType;

	public void Init(IEnumerable<MsgTactic> tactics, TacticsPopupType popupType) {
		this.tactics = tactics;
		this.popupType = popupType;

		grid.SetModel(this, tactics);
		grid.InvalidateLayout();

		buyButton.SetCallback(OnBuyButton);
		// The cell at (0,0) is preselected so the detail labels are filled as soon as the view
		// opens.
		OnSelectItem(grid.GetCellComponent<TacticItemCell>(0, 0));
    }
    
    internal void OnSelectItem(object o) {
		TacticItemCell cell = o as TacticItemCell;
		cell.SetSelected(true);
		MsgTactic data = cell.GetData();
		
		price.SetPlainNumber(data.Need_rune);
	
		itemTitle.SetText(data.Name);
		itemEffect.SetText(data.Effect);
		itemDesc.SetText(data.Desc);
    }

	private void OnBuyButton() {
		TacticItemCell item = GetSelected ();
		if (item != null) {
			// Conquest popups name the tactic before the CONQUEST_BOOSTER_BUY text; other popup
			// types use BOOSTER_BUY alone.
			string message = popupType == TacticsPopupType.Conquest ? item.GetTactic ().Name 
				+ " " + Message.Get ("CONQUEST_BOOSTER_BUY") : Message.Get ("BOOSTER_BUY");

			if (Net.Instance.CheckResourceEnough (item.GetTactic ().Need_rune, NavigatorCondiType.RUNE, null)) {
				MessagePopup.Open (
				title:
					Message.Get ("CAUTION"), 
					message:message, 
					okButton:Message.Get ("OK"), 
					callback:
					(p) => {
						if (p.GetClickedButton () == "ok_button") {
							Net.Instance.BuyTactics (item.GetTactic ().Type_tactic, 1,
								(MsgLord lord) => {
									// The same tactics are set again as the model; each cell reads
									// its owned count from the lord in InitCell.
									grid.SetModel (this, tactics);
								});
						}
					}
				);
			}
		} else {
			valvanor.log.Assert.Fail (this, "No item is selected");
		}
	}

	private TacticItemCell GetSelected() {
		return grid.GetSelectedData<TacticItemCell>();
	}
}
