/*
 * Shows at most one mission quest in a grid. GetContents fetches the quest list, keeps the
 * response, moves the popup cursor, refreshes the new mark and then calls back. SetContents wraps
 * the mission quest into a list of zero or one entry for the grid. The new mark is on while the
 * mission's status is "STARTED".
 */
using valvanor.ngui;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;

public class QuestMissionTab : UITab
{
    public UIGridLayout grid;
    MsgQuestListResponse res;

    protected override void Init()
    {
    }

    void OnEnable()
    {
        SetNew();
    }

    void OnDisable()
    {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
            this.res = res;
            GetContainer<QuestPopup>().SetTabCursor(tabButton.transform);
            SetNew();
            callback();
        });
    }

    protected override void SetContents()
    {
        List<MsgMissionQuest> list = new List<MsgMissionQuest>();
        // Both the mission and its inner quest must exist; otherwise the grid gets an empty list.
        if (res.Mission_quest != null && res.Mission_quest.Quest != null)
        {
            list.Add(res.Mission_quest);
        }
        grid.SetModel(this, list);
    }

   
    protected override void PreOpen()
    {
    }


    protected override void PostClose()
    {
    }

    void SetNew()
    {
        MsgMissionQuestSimple simple = Net.Instance.GetMissionQuestSimple();
        // Only the exact status "STARTED" lights the mark; a null record leaves it off.
        SetNewMark(simple != null && simple.Type_status == "STARTED");
    }
}
