/*
 * Lists the current visitors in a one-column grid and coordinates cells as one visitor is opened
 * and closed. GetContents fetches the list, and SetContents binds it along with the ranking
 * refresh timer. CloseCell records the chosen visitor and hides the timer and every other cell.
 * The "visitor_close" event then restores the grid. While a visitor is selected, "visitor.changed"
 * events refresh its cell in place.
 */
using valvanor.ngui;
using System;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class VisitorSelTab : UITab
{
    private List<MsgVisitor> data;
    public UIGridLayout visitorGrid;
    public TimerBar refreshTimer;
    public Information tooltip;
    private MsgVisitor selectedVisitor;

    protected override void Init()
    {
        RegisterEvent("visitor_close", OnVisitorBack);
        RegisterEvent("visitor.changed", OnVisitorChanged);
    }

    protected override void PreOpen()
    {
        tooltip.Init(Message.Get("2941"));
    }

    /// <summary>
    /// The network list is stored before the callback lets SetContents bind it.
    /// </summary>
    protected override void GetContents(object seed, Action callback)
    {
        Net.Instance.GetVisitorList(delegate (List<MsgVisitor> vList) {
            data = vList;
            callback();
        }, null);
    }

    protected override void SetContents()
    {
        MsgLord lord = Net.Instance.GetLord();
        refreshTimer.Init(lord.GetRankingTimer());
        refreshTimer.progressBar.value = lord.GetRankingTimer().GetProgress();
        // Repositioning is kept from propagating to parent layouts while the model is set.
        visitorGrid.propagateReposition = false;
        visitorGrid.SetModel<MsgVisitor>(this, data);
    }

    protected override void PostClose()
    {
    }
    
    private void OnScreenRefresh(object o)
    {
    }

    /// <summary>
    /// The closed visitor's cell runs its close step and every other cell is shown again, reversing
    /// CloseCell. The data must be a MsgVisitor.
    /// </summary>
    public void OnVisitorBack(object data)
    {
        MsgVisitor visitor = data as MsgVisitor;

        refreshTimer.gameObject.SetActive(true);
        for(int n=0; n< visitorGrid.GetLineCount(); n++)
        {
            VisitorCell cell = visitorGrid.GetCellComponent<VisitorCell>(n, 0);
            if (visitor.Visitor_id == cell.Visitor.Visitor_id)
            {
                cell.OnClose();
            }
            else
            {
                cell.SetActive();
            }
        }
    }

    /// <summary>
    /// selectedVisitor is set only by CloseCell, so a change event arriving before any cell is
    /// chosen is ignored.
    /// </summary>
    private void OnVisitorChanged(object param)
    {
        MsgVisitor visitor = param as MsgVisitor;
        if (selectedVisitor == null)
        {
            return;
        }
        // The stored visitor is replaced only when the event is about the same id. The cell update
        // below still uses the stored one.
        if (selectedVisitor.Visitor_id == visitor.Visitor_id)
        {
            selectedVisitor = visitor;
        }
        for(int n=0; n<visitorGrid.GetLineCount();n++)
        {
            VisitorCell cell = visitorGrid.GetCellComponent<VisitorCell>(n, 0);
            if (selectedVisitor.Visitor_id == cell.Visitor.Visitor_id)
            {
                cell.SetInfo(selectedVisitor,false);
            }
        }
    }

    /// <summary>
    /// Only the selected visitor's cell stays visible while its popup is open, and the timer is
    /// hidden until OnVisitorBack shows it.
    /// </summary>
    public void CloseCell(MsgVisitor selVisitor)
    {
        selectedVisitor = selVisitor;
        refreshTimer.gameObject.SetActive(false);
        for(int n=0;n<visitorGrid.GetLineCount();n++)
        {
            VisitorCell cell = visitorGrid.GetCellComponent<VisitorCell>(n, 0);
            if (selVisitor.Visitor_id != cell.Visitor.Visitor_id)
            {
                cell.gameObject.SetActive(false);
            }
        }
    }

    public void OnCloseReady()
    {
        for(int n=0;n<visitorGrid.GetLineCount();n++)
        {
            VisitorCell cell = visitorGrid.GetCellComponent<VisitorCell>(n, 0);
            // Cells are null-checked here, unlike the other loops.
            if (cell != null)
            {
                cell.StopAni();
            }
        }
    }
}
