/*
 * Grid cell for one legion history entry. It shows the message, converts Created_ago through
 * LocalTime into ticks for the time label, and sets the entry's icon.
 */
using valvanor.ngui;
using UnityEngine;

using valvanor.unicore;
using TTypes;

public class LegionHistoryCell : UIGridCell {
	public UILabel labelDesc;
	public UILabel labelTime;
	public TexLoader tex;
	internal MsgLegionHistory history;

	protected override void InitCell (object val) {
		history = val as MsgLegionHistory;
		labelDesc.SetText (history.Message);
		labelTime.SetDateTime(LocalTime.LocalTimeToRealTime(history.Created_ago).Ticks);
		tex.SetReportIcon(history);
	}	
}
