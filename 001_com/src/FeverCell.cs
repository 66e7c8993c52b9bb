/*
 * Grid cell for one active fever, showing its banner icon, name, description and a timer bar built
 * from its remaining time.
 */
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;
using valvanor.scene;

public class FeverCell : UIGridCell {
	public TexLoader icon;
	public UILabel title;
	public UILabel desc;
	public TimerBar progress;
	
	protected override void InitCell (object val) {
		MsgFever fever = val as MsgFever;
		icon.SetBoosterFeverIcon(fever.Banner_img);
		title.SetText(fever.Name);
		desc.SetText(fever.Desc);
		progress.Init(new TimerData(fever.Expires_in));	
	}
	
	
}
