/*
 * A mail tab that lists reports. GetContents fetches them from the network. SetContents sets up
 * the filter dropdown once, with a handler that filters the reports and loads them into the grid;
 * later refreshes reselect the remembered entry, which runs that handler again. A revenge-only
 * checkbox, stored in game prefs, narrows the list. The tab's new mark follows the alert flag and
 * is cleared when the tab closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class MailReportTab : UITab
{
    public UIGridLayout grid;
    public ObjSwitch objSwitch;
    public UIButton checkbox;
    public GameObject obj_check;
    public UIScrollView scroll;
    public DropDown filter;
    /// <summary>
    /// Index into lst of the current filter. The handler keeps it at 0, 1 or 2, and refreshes use
    /// it to reselect.
    /// </summary>
    public int dropDwonIndex;
    /// <summary>
    /// The order matters: the handler and ShowOnlyVFCMail treat index 1 as the VFC entry and index
    /// 2 as the normal-battle entry.
    /// </summary>
    private List<DropDownCellData> lst = new List<DropDownCellData>() { new DropDownCellData( Message.Get("1105"), null), new DropDownCellData(Message.Get("8185"),null),new DropDownCellData(Message.Get("885"),null)};
    IList<MsgReport> reports;

    protected override void Init() {

        RegisterEvent("alert", OnAlert);
    }

    /// <summary>
    /// Restores the checkbox from prefs on each enable; obj_check.activeSelf is the state the
    /// filter reads.
    /// </summary>
    void OnEnable(){
        OnAlert();
        checkbox.SetCallback(OnCheckBox);
        obj_check.SetActiveEx(config.ex.GamePrefs.GetBool(PrefId.MAIL_REVENGE_ONLY));
    }

    void OnDisable(){
    }
	
	protected override void GetContents(object seed, System.Action callback) {
        // The callback runs only after reports is assigned, so SetContents sees the fresh list.
        Net.Instance.GetReports(r => { reports = r; callback(); });
    }

    protected override void SetContents()
    {
        if(!filter.IsInitialized())
        {
            // When the check is on, only BATTLE and VFC_BATTLE reports with Is_revengable are
            // kept; otherwise every report is kept. The chosen entry is then matched by its title
            // text, not its index.
            filter.Init(null, (IList<DropDownCellData>)lst, dropDwonIndex, delegate(DropDownCellData p)
            {
                // The empty state depends on whether any report exists, checked before filtering.
                objSwitch.Set(reports.IsNotEmpty());
                List<MsgReport> revengeReports = new List<MsgReport>();
                foreach (var item in reports)
                {
                    if (!obj_check.activeSelf)
                    {
                        revengeReports.Add(item);
                    }else if( item.Type_report == "BATTLE" || item.Type_report == "VFC_BATTLE")
                    {
                        if (item.Is_revengable)
                        {
                            revengeReports.Add(item);
                        }
                    }
                }
                if (p.title.EqualsEx(Message.Get("8185")))      // VFC
                {
                    var report_list = revengeReports.FindAll(t => t.Type_report.EqualsEx("VFC_BATTLE"));
                    grid.Clear();
                    grid.SetModel(GetContainer<MailPopup>(), report_list);
                    scroll.ResetPosition();
                    dropDwonIndex = 1;
                }
                else if (p.title.EqualsEx(Message.Get("885")))  // 일반 전투
                {
                    var report_list = revengeReports.FindAll(t => !t.Type_report.EqualsEx("VFC_BATTLE"));
                    grid.Clear();
                    grid.SetModel(GetContainer<MailPopup>(), report_list);
                    scroll.ResetPosition();
                    dropDwonIndex = 2;
                }
                else                                            // 전체
                {
                    grid.Clear();
                    grid.SetModel(GetContainer<MailPopup>(), revengeReports);
                    scroll.ResetPosition();
                    dropDwonIndex = 0;
                }
            });
            // Init calls nothing back (DropDown): the first list is shown as a pick shows it.
            filter.Sort();
        }
        else
        {
            // Reselecting runs the handler again against the newly fetched reports.
            filter.Select(lst[dropDwonIndex]);
        }
    }

    private void MarkAsRead()
    {
        // Clears this tab's own mark. The shared alert flag is reset and "alert" is broadcast only
        // when the flag was set.
        base.SetNewMark(false);

        MsgAuthAlertResponse alert = Net.Instance.GetAlert();
        if(alert !=null && alert.Alert.Has_new_report == true)
        {
            alert.Alert.Has_new_report = false;
            EventComponent.SendEvent("alert");
        }
    }

    protected override void PreOpen() {

    }

    protected override void PostClose() {
        this.MarkAsRead();
    }

    void OnAlert() {
        SetNewMark(Net.Instance.GetAlert().Alert.Has_new_report);
    }

    void OnCheckBox(){
        // Saves the inverse of the current state before flipping it, so the pref and the checkbox
        // end up equal; Refresh then rebuilds the filtered list.
        config.ex.GamePrefs.SetBool(PrefId.MAIL_REVENGE_ONLY, !obj_check.activeSelf);        
        this.obj_check.SetActiveEx( !obj_check.activeSelf);
        Refresh();    
    }

    public void ShowOnlyVFCMail()
    {
        // Index 1 is the VFC entry.
        this.filter.Select(lst[1]);
    }
}
