/*
 * Grid cell for one legion history entry: it shows the entry's message, report icon and time since
 * creation, and shows the result button only for CONQUEST entries that carry a non-empty Link_id.
 */
using UnityEngine;
using valvanor.ngui;

public class LegionBattleHistoryCell : UIGridCell {
	public UILabel labelDesc;
	public UILabel labelTime;
	public UIButton btn_result;
	public TexLoader texIcon;
    internal MsgLegionHistory history;

	protected override void InitCell(object val) {
		history = val as MsgLegionHistory;
        labelDesc.SetText(history.Message);
		texIcon.SetReportIcon(history);
		labelTime.SetTimePassedReadable(history.Created_ago);

		btn_result.SetCallback(OnResult, false);
		btn_result.gameObject.SetActiveEx((history.Link_id != null && history.Link_id.IsNotEmpty() && history.Type_history == "CONQUEST" )? true : false);
	}

	private void OnResult() {		
		MsgReport data = new MsgReport();
		data.Created_at = history.Created_ago;
		data.Link_id = history.Link_id;
		data.Desc = history.Message;
		data.Type_sentiment = history.Type_sentiment;
	}
}
