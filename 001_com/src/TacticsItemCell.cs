/*
 * Grid cell for one tactic in TacticsPopup: it shows the icon, name, effect, description and rune
 * price, plus the owned count. Clicking it marks the cell selected and passes the tactic to the
 * containing popup.
 */
using UnityEngine;
using com.evlalix.network;

public class TacticsItemCell : valvanor.ngui.UIGridCell {
	public valvanor.ngui.TexLoader texTactics;
	public UILabel labelTitle;
	public UILabel labelHave;
	public UILabel labelDesc;
	public UILabel labelEffect;
	public UILabel labelPrice;
	public UIButton btn;

	public MsgTactic tactic;
	
	protected override void InitCell(object val) {
		tactic = val as MsgTactic;
		TexLoaderEx.SetTacticsIcon(texTactics, tactic);
		UILabelEx.SetText(labelTitle, tactic.Name);
		UILabelEx.SetText(labelEffect, tactic.Effect);
		UILabelEx.SetText(labelDesc, tactic.Desc);
		UILabelEx.SetNumber(labelPrice, tactic.Need_rune);
		
		UIButtonEx.SetCallback(btn, OnSelectCell);
		RefreshCell ();
	}

	private void RefreshCell() {
		int amount = TacticsPopup.GetTacticAmount (tactic.Type_tactic);
		// NGUI colour tags: the count is shown yellow when owned and red when zero, e.g.
		// "[ff0000]0[-]".
		UILabelEx.SetText(labelHave, "{0} : [{1}]{2}[-]", Message.Get("HAVE"), (amount > 0)? "ffff00" : "ff0000", amount);

	}

	public void OnSelectCell() {
		SetSelected(true);
		GetContainer<TacticsPopup>().OnSelectCell(tactic);
	}

}
