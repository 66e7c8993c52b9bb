/*
 * Fills one den history row from a MsgDenHistory with its recorded time, theme, text and an icon
 * chosen by History_type. The detail button acts only on battle entries. For those it fetches the
 * replay, closes the list popup and opens the detail popup.
 */
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

public class DenHistoryCell : UIGridCell {
    public UIButton detail_btn;
    public UILabel desc;
    public UILabel at_recorded;
    public UILabel title;
    public TexLoader icon;

    MsgDenHistory hist;

    protected override void InitCell(object val)
    {
        hist = val as MsgDenHistory;

        at_recorded.SetTimeString(LocalTime.ServerToLocalTime(hist.Recorded_at));
        detail_btn.SetCallback(OnDetail, false);
        desc.SetText(hist.History_str);
        title.SetText(hist.Theme);

        // Battle and jackpot entries each get their own icon, and any other type falls back to the
        // total reward icon.
        if (hist.History_type == "HISTORY_BATTLE") {
            icon.SetBuildingMenuIcon("battlecnt");
        } else if (hist.History_type == "HISTORY_JACKPOT") {
            icon.SetCostIcon("pop_payback_02");
        } else {
            icon.SetCostIcon("totalreward");
        }
    }

    void OnDetail() {
        if (hist.History_type == "HISTORY_BATTLE") {
            Net.Instance.GetBattleReplay(hist.Battle_report_id, delegate (MsgBattleReport res) {
                // The detail text reuses the time label set in InitCell, joined to the history
                // text by a newline.
                this.GetContainer<DenHistoryPopup>().Close();
                DenHistoryDetailPopup.Open (new DenHistoryDetailPopupData (res, hist.Battle_report_id, at_recorded.text + "\n" + hist.History_str));
            });
        }
    }
}
