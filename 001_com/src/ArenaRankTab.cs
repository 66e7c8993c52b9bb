/*
 * Shows a page of individual lord rankings in one tab of the lord rank popup, in either the paged
 * ALL view or the player's ME view chosen by SetRankerType. GetContents asks the server for
 * PAGE_SIZE members starting at rankStart and fills the grid. SetContents sets the season label
 * and the empty message and, for ALL, the paging buttons. A delayed coroutine then scrolls the ME
 * view. The next and previous buttons change rankStart within ranks 1 to 100 and call Refresh.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.scene;
using valvanor.ngui;
using com.evlalix.network;

//  레이드전 랭킹리스트 '정보' 탭
[RequireComponent(typeof(ButtonHandler))]
public class ArenaRankTab : UITab
{
    private const int PAGE_SIZE = 10;
    public UIGridLayout lord_grid;
    public UILabel labelTab;
    public UILabel labelNo;
    public UILabel labelSeasonName;

    public GameObject obj_btns;
    private const string NEXT_BTN = "next_btn";
    private const string PREV_BTN = "prev_btn";

    /// <summary>
    /// First rank to request: 1, 11 ... 91 when paging, and 0 for the ME view.
    /// </summary>
    public int rankStart;
    private int dataCnt;
    public UIScrollView scroll_view;

    private RANKER_TYPE ranker_type;
    private IList<MsgLegionMember> data;

    public void SetRankerType(RANKER_TYPE ranker_type) {
        this.ranker_type = ranker_type;
        if (ranker_type == RANKER_TYPE.ALL) {
            labelTab.SetText(Message.Get("2834"));
            obj_btns.SetActiveEx(true);
            rankStart = 1;
        } else {
            labelTab.SetText(Message.Get("1685"));
            obj_btns.SetActiveEx(false);
            rankStart = 0;
        }
    }

    protected override void Init()
    {
        buttons.SetCallback(NEXT_BTN, OnNextRank);
        buttons.SetCallback(PREV_BTN, OnPrevRank);

        labelNo.SetText(string.Empty);
    }

    protected override void PreOpen() {
    }

    protected IEnumerator SetContentsLazy() {
        // After 0.03 seconds, scrolls only when rankStart is 0, the ME view.
        yield return new WaitForSeconds (0.03f);
        if (rankStart == 0) {
            SetScrollLord ();
        }
    }

    protected override void GetContents (object seed, System.Action callback) {
        // The members are kept for SetScrollLord, and their count decides NoRank and the next
        // button.
        Net.Instance.GetLordRank (rankStart, 0, PAGE_SIZE, (res) => {
            data = res.Members;
            dataCnt = res.Members.Count;
            lord_grid.SetModel<MsgLegionMember>(this, res.Members);
            callback();
        });
    }

    protected override void SetContents()
    {
        labelSeasonName.SetText("SEASON {0}", Net.Instance.GetLord().Season_seq);
        
        if (dataCnt == 0) {
            NoRank();
        } else {
            labelNo.SetText(string.Empty);
            if (ranker_type == RANKER_TYPE.ALL) {
                SetBtn();
            }
        }

        StartCoroutine (SetContentsLazy());
    }

    void SetScrollLord (){
        // The scroll target is row dataCnt / 2, at least 1: 10 rows give row 5.
        int row = dataCnt / 2;
        if (row <= 0) {
            row = 1;
        }

        // No scroll happens with fewer than 4 rows, or when the lord appears at rank 1 to 3.
        if (dataCnt >= 4) {
            foreach (var member in this.data) {
                if (member.Id == Net.Instance.GetLord().Id &&
                    member.Rank < 4) {
                    return;
                }
            }
            Transform cell = lord_grid.GetCell(row, 0);
            if (scroll_view != null) {
                scroll_view.ScrollVerticalTo (cell);
            }
        }
    }

    protected override void PostClose()
    {
    }

    private void OnNextRank()
    {
        rankStart += PAGE_SIZE;
        // Past 100 clamps to 91, the start of the last page; these handlers do not toggle buttons,
        // which only SetBtn in SetContents sets.
        if (rankStart > 100) {
          rankStart = 91;  
        }
        Refresh ();
    }

    private void OnPrevRank()
    {
        rankStart -= PAGE_SIZE;
        // Clamps to rank 1.
        if (rankStart < 1) {
            rankStart = 1;
        }

        Refresh();
    }

    private void SetBtn()
    {
        buttons.GetButton(PREV_BTN).SetButtonActive(true);
        buttons.GetButton(NEXT_BTN).SetButtonActive(true);

        // Previous is off at rank 1. Next is off from rankStart 91 (91 + 10 >= 100) or when fewer
        // than 10 members came back.
        if (rankStart == 1) {
            buttons.GetButton(PREV_BTN).SetButtonActive(false);    
        }

        if (rankStart + PAGE_SIZE >= 100) {
            buttons.GetButton(NEXT_BTN).SetButtonActive(false);    
        }

        if (dataCnt < PAGE_SIZE) {
            buttons.GetButton(NEXT_BTN).SetButtonActive(false);    
        }
    }

    private void NoRank()
    {
        // An empty result shows message 2836 and hides the paging buttons.
        labelNo.SetText(Message.Get("2836"));
        obj_btns.SetActiveEx(false);
    }
}
