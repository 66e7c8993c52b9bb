/*
 * Grid cell that turns its value into a status info and sets the icon from it.
 */
using UnityEngine;
using valvanor.ngui;

public class BattleStatusCell : UIGridCell
{
	public UISprite statusIcon;
	
	protected override void InitCell(object val) {
		var data = val as MsgBattleStatusInfo;
		statusIcon.SetBattleStatusIcon(data);
	}
}
