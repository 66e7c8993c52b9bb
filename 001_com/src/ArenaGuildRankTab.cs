/*
 * Shows a page of legion rankings in one tab of the rank popup, either the paged full list or the
 * player's own view. SetRankerType sets rankStart to 1 and shows the paging buttons for ALL, or
 * sets it to 0 and hides them for ME. GetContents fetches PAGE_SIZE legions from rankStart and
 * fills the grid. SetContents sets the season label, the empty message and the button states, and
 * a delayed coroutine scrolls the ME view. The next and previous buttons move rankStart by
 * PAGE_SIZE within the top 100 and reload through RefreshSeed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.scene;
using valvanor.ngui;
using com.evlalix.network;

//  레이드전 랭킹리스트 '정보' 탭
public class ArenaGuildRankTab : UITab
{
    private const int PAGE_SIZE = 10;
    public UIGridLayout legion_grid;
    public UILabel labelNo;
    public UILabel labelSeasonName;
    public UILabel labelTab;

    public GameObject obj_btns;
    private const string NEXT_BTN = "next_btn";
    private const string PREV_BTN = "prev_btn";

    /// <summary>
    /// First rank requested from the server: 1, 11, 21 ... 91 when paging the ALL list, and 0 for
    /// the ME view.
    /// </summary>
    private int rankStart;
    private int backRank;
    /// <summary>
    /// Row count of the last response; 0 triggers NoRank, and a count below PAGE_SIZE turns the
    /// next button off.
    /// </summary>
    private int dataCnt;
    public UIScrollView scroll_view;

    private RANKER_TYPE ranker_type;
    private IList<MsgLegion> data;

    public void SetRankerType(RANKER_TYPE ranker_type) {
        this.ranker_type = ranker_type;
        if (ranker_type == RANKER_TYPE.ALL) {
            rankStart = 1;
            obj_btns.SetActiveEx(true);
            labelTab.SetText(Message.Get("2834"));
        } else {
            rankStart = 0;
            obj_btns.SetActiveEx(false);
            labelTab.SetText(Message.Get("4883"));
        }
    }

    protected override void Init()
    {
        buttons.AddCallback(NEXT_BTN, OnNextRank);
        buttons.AddCallback(PREV_BTN, OnPrevRank);

        labelNo.SetText(string.Empty);
        // Init defaults to the ME view with rankStart 0 until SetRankerType changes it.
        ranker_type = RANKER_TYPE.ME;
        backRank = 1;
        rankStart = 0;
    }

    protected override void PreOpen() {
    }

    protected IEnumerator SetContentsLazy() {
        // Waits 0.03 seconds, then scrolls only when rankStart is 0, the ME view; paged lists stay
        // where they are.
        yield return new WaitForSeconds (0.03f);
        if (rankStart == 0) {
            SetScrollLegion ();
        }
    }

    protected override void GetContents (object seed, System.Action callback) {
        // Requests PAGE_SIZE (10) legions starting at rankStart and keeps the result in data for
        // SetScrollLegion.
        Net.Instance.GetLegionRank (rankStart, PAGE_SIZE, (res) => {
            data = res;
            dataCnt = res.Count;
            legion_grid.SetModel<MsgLegion>(this, res);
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
            // Paging buttons are set only in the ALL view; the ME view has them hidden by
            // SetRankerType.
            if (ranker_type == RANKER_TYPE.ALL) {
                SetBtn();
            }
        }

        StartCoroutine (SetContentsLazy());
    }

    void SetScrollLegion() {
        // The target row is half the row count, at least 1: 10 rows scroll to row 5, and 1 row to
        // row 1.
        int row = dataCnt / 2;
        if (row <= 0) {
            row = 1;
        }

        // Lists under 4 rows are not scrolled, nor are lists in which the player's legion holds
        // rank 1 to 3.
        if (dataCnt >= 4) {
            foreach (var member in this.data) {
                if (member.Id == Net.Instance.GetLord().Legion_id &&
                    member.Rank < 4) {
                    return;
                }
            }
            Transform cell = legion_grid.GetCell(row, 0);
            if (scroll_view != null) {
                scroll_view.ScrollVerticalTo (cell);
            }
        }
    }

    private void SetBtn()
    {
        buttons.GetButton(PREV_BTN).SetButtonActive(true);
        buttons.GetButton(NEXT_BTN).SetButtonActive(true);

        // Previous is off on the first page. Next is off once the page reaches the rank 100 limit
        // (rankStart 91, since 91 + 10 >= 100) or when the page came back with fewer than 10 rows.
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

    protected override void PostClose()
    {
    }

    private void OnNextRank()
    {
        rankStart += PAGE_SIZE;
        // Stepping past 100 clamps to 91, the start of the last ten-rank page.
        if (rankStart > 100) {
          rankStart = 91;  
        }

        // Reloads through RefreshSeed with the current data as seed, then toggles the buttons
        // directly.
        RefreshSeed (data);

        if (rankStart + PAGE_SIZE >= 100) {
            buttons.GetButton(NEXT_BTN).SetButtonActive(false);
        }

        buttons.GetButton(PREV_BTN).SetButtonActive(true);    

        scroll_view.ResetPositionY ();
    }

    private void OnPrevRank()
    {
        rankStart -= PAGE_SIZE;
        // Paging never goes below rank 1.
        if (rankStart < 1) {
            rankStart = 1;
        }

        RefreshSeed (data);

        if (rankStart - PAGE_SIZE <= 1) {
            buttons.GetButton(PREV_BTN).SetButtonActive(false);    
        }

        buttons.GetButton(NEXT_BTN).SetButtonActive(true);    

        scroll_view.ResetPositionY ();
    }

    private void NoRank()
    {
        // An empty result shows message 2836 and hides the paging buttons.
        labelNo.SetText(Message.Get("2836"));
        obj_btns.SetActiveEx(false);
    }
}
