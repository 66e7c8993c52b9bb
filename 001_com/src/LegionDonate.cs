/*
 * Grid cell for one donation seal: it sets the icon by Seal_id, titles the cell with the seal
 * name, and opens LegionDonatePopup for that seal.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;

public class LegionDonate :  UIGridCell {
	private MsgLegionSeal seal;
	public ObjSwitch img_switch;

	public UIButton btnDonate; 
	public UILabel labelTitle;

	protected override void InitCell (object val) {
		seal = val as MsgLegionSeal;
		img_switch.Set(seal.Seal_id);

		labelTitle.SetText("{0} {1}", seal.Name, Message.Get("2243"));
		btnDonate.SetCallback(OnDonate ,false);
	}
	
	public void OnDonate() {
		LegionDonatePopup.Open(seal);
	}
}
