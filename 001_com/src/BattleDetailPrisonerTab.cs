/*
 * Shows the prisoner tab of the battle detail popup. GetContents pulls the report and its data
 * from the containing popup. SetContents wraps each prisoner record together with the report into
 * cell data for the grid, so each cell can look up heroes in that same report.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

public class BattleDetailPrisonerTab : UITab
{
    public UIGridLayout prisonerGrid;
    public valvanor.scene.ObjSwitch objSwitch;

    MsgBattleReport report;
    BattleReportData data;

    protected override void Init()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        report = GetContainer<BattleDetailPopup>().GetReport();
        data = GetContainer<BattleDetailPopup>().GetReportData();
        callback();
    }

    protected override void SetContents()
    {
        List<PvPDetailPrisonerCellData> list = null;

        if (report.Battle_prisoner_infos.IsNotEmpty())
        {
            // With no prisoner records the grid is left unset, and the switch shows its empty
            // state instead.
            objSwitch.Set(true);

            list = report.Battle_prisoner_infos.ConvertAll(p => new PvPDetailPrisonerCellData(report, p));

            prisonerGrid.SetModel(this, list);
        }
        else {
            objSwitch.Set(false);
        }
    }

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
    }

    void OnAtarak()
    {
    }

    void OnShare()
    {
        com.evlalix.network.Net.Instance.ShareReport(com.evlalix.network.Net.Instance.GetLord().Name, data.ReportId,() =>
        {
            // The result popup reads this flag when it decides whether to show its share button.
            data.Shared = true;
            Notice.ShowRawText(Message.Get("3194"));
        },null);
    }

    public void CheckNewMark(bool active)
    {
        SetNewMark(active);
    }
}
