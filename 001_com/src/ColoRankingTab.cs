/*
 * Fetches one page of colosseum rankings from the server and shows it in a grid, either as a paged
 * top list (rankStart 1, 11, … up to 91) or as the player's own neighbourhood (rankStart 0).
 * GetContents requests PAGE_SIZE rankers from rankStart, keeps them in data and dataCnt, and
 * stores the whole response on the containing ColoRankingPopup, where the reward-plan tab reads
 * it. SetContents fills the grid, sets the paging buttons in ALL mode, and then starts a short
 * delayed scroll that only acts in neighbourhood mode. The button handlers change rankStart and
 * the button states, then call Refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class ColoRankingTab : UITab
{
    const string NEXT_BTN = "next_btn";
    const string PREV_BTN = "prev_btn";
    const string MINE_BUTTON = "mine_btn";
    const string TOTAL_BUTTON = "total_btn";
    const int PAGE_SIZE = 10;
    const int PAGE_MAX = 100;

    public UIScrollView rankingScroll;
    public UIGridLayout rankingGrid;
    public ObjSwitch rankingExistSwitch;
    public GameObject obj_btns;
    public TimerBar seasonTimer;
    RANKER_TYPE ranker_type;
    /// <summary>
    /// Start rank sent with each request: 1-based for the paged list, or 0 for the player's
    /// neighbourhood.
    /// </summary>
    int rankStart;
    /// <summary>
    /// Number of rankers in the last response; SetBtn and Scroll both read it.
    /// </summary>
    int dataCnt;
    List<MsgColosseumRanker> data;

    protected override void Init()
    {
        buttons.SetCallback(NEXT_BTN, OnNextRank);
        buttons.SetCallback(PREV_BTN, OnPrevRank);
        buttons.SetCallback(MINE_BUTTON, OnMyRankButton);
        buttons.AddCallback(TOTAL_BUTTON, OnTotalButton);
        rankStart = 1;
    }

    public void SetRankerType(RANKER_TYPE ranker_type)
    {
        this.ranker_type = ranker_type;
        // rankStart 1 means the first page of the full list; 0 is the request for the player's own
        // neighbourhood, and only ALL shows the paging buttons.
        if (ranker_type == RANKER_TYPE.ALL)
        {
            obj_btns.SetActiveEx(true);
            rankStart = 1;
        }
        else
        {
            obj_btns.SetActiveEx(false);
            rankStart = 0;
        }
    }

    protected override void GetContents(object seed, Action callback)
    {
        Net.Instance.GetColoRanking(rankStart, PAGE_SIZE, (MsgColosseumRankingResponse res) =>
        {
            // Both fields are set before callback.Call, so SetContents sees the new page.
            dataCnt = res.Rankers.Count;
            data = res.Rankers;
            // The whole response is shared through the popup so other tabs can use its reward
            // plans and My_rank without fetching again.
            GetContainer<ColoRankingPopup>().res = res;
            callback.Call();
        });
    }

    protected override void SetContents()
    {
        rankingGrid.SetModel(this, data);
        // With zero rankers the switch shows its empty state.
        rankingExistSwitch.Set(dataCnt != 0);
        seasonTimer.Init(new TimerData(Net.Instance.GetLord().Next_ranking_starts_in));
        if (ranker_type == RANKER_TYPE.ALL)
        {
            SetBtn();
        }
        StartCoroutine(SetContentsLazy());
    }

    /// <summary>
    /// Enables both buttons first and then turns each off by rule. For example, rankStart 91 gives
    /// 91 + 10 &gt;= 100, so next is off; rankStart 81 keeps next on unless the page came back with
    /// fewer than 10 rows.
    /// </summary>
    void SetBtn()
    {
        buttons.GetButton(PREV_BTN).SetButtonActive(true, true);
        buttons.GetButton(NEXT_BTN).SetButtonActive(true, true);
        if (rankStart == 1)
        {
            buttons.GetButton(PREV_BTN).SetButtonActive(false, true);
        }
        if (rankStart + PAGE_SIZE >= PAGE_MAX)
        {
            buttons.GetButton(NEXT_BTN).SetButtonActive(false, true);
        }
        if (dataCnt < PAGE_SIZE)
        {
            buttons.GetButton(NEXT_BTN).SetButtonActive(false, true);
        }
    }

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
    }

    protected IEnumerator SetContentsLazy()
    {
        // The scroll runs 0.03 seconds after SetContents and only in neighbourhood mode.
        yield return new WaitForSeconds(0.03f);
        if (rankStart == 0)
        {
            Scroll();
        }
    }

    /// <summary>
    /// Scrolls to the middle row, dataCnt / 2; for example, 10 rows give row 5. With fewer than 4
    /// rows, or when the player is in the list with a rank below 4, the view stays where it is.
    /// </summary>
    void Scroll()
    {
        int middle = dataCnt / 2;
        if (middle <= 0)
        {
            middle = 1;
        }
        if (dataCnt >= 4)
        {
            foreach (MsgColosseumRanker ranker in data)
            {
                if (ranker.Member.Id == Net.Instance.GetLord().Id && ranker.Member.Rank < 4)
                {
                    return;
                }
            }
            Transform cell = rankingGrid.GetCell(middle, 0);
            if (rankingScroll != null)
            {
                rankingScroll.ScrollVerticalTo(cell, true);
            }
        }
    }

    void OnMyRankButton()
    {
        rankStart = 0;
        buttons.GetButton(NEXT_BTN).SetButtonActive(false, true);
        buttons.GetButton(PREV_BTN).SetButtonActive(false, true);
        Refresh();
    }

    void OnTotalButton()
    {
        rankStart = 1;
        buttons.GetButton(NEXT_BTN).SetButtonActive(true, true);
        buttons.GetButton(PREV_BTN).SetButtonActive(true, true);
        Refresh();
    }

    void OnNextRank()
    {
        // For example, 81 becomes 91; 91 would become 101, which is over PAGE_MAX and is clamped
        // back to 91.
        rankStart += PAGE_SIZE;
        if (rankStart > PAGE_MAX)
        {
            rankStart = 91;
        }
        Refresh();
        if (rankStart + PAGE_SIZE >= PAGE_MAX)
        {
            buttons.GetButton(NEXT_BTN).SetButtonActive(false, true);
        }
        buttons.GetButton(PREV_BTN).SetButtonActive(true, true);
        rankingScroll.ResetPositionY();
    }

    void OnPrevRank()
    {
        // Steps back one page and clamps at 1; for example, 11 becomes 1.
        rankStart -= PAGE_SIZE;
        if (rankStart < 1)
        {
            rankStart = 1;
        }
        Refresh();
        if (rankStart - PAGE_SIZE <= 1)
        {
            buttons.GetButton(PREV_BTN).SetButtonActive(false, true);
        }
        buttons.GetButton(NEXT_BTN).SetButtonActive(true, true);
        rankingScroll.ResetPositionY();
    }
}
