/*
 * Shows a page of legion rankings, either from a moving start rank (all) or around the player's
 * legion (me). Init clears the grid and marks a fresh load. SetContents then requests PAGE_SIZE
 * entries and fills the grid in the server callback. The paging handlers move rankStart_all by
 * PAGE_SIZE and reload. SetBtn enables or disables prev and next from the start rank, a cap of 100
 * and the size of the last page. OnEnable resets the start ranks and sets the type to ME, so Init,
 * called after activation, decides the type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

public class GuildRankView : MonoBehaviour {

    private const int PAGE_SIZE = 10;

    public UIGridLayout legion_grid;
    public UILabel labelNo;
    public GameObject obj_btns;
    public UIButton btnNext;
    public UIButton btnPrev;
    public UILabel labelSeasonName;

    /// <summary>
    /// First rank requested in the all view; it starts at 1 and moves in steps of PAGE_SIZE.
    /// </summary>
    private int rankStart_all;
    /// <summary>
    /// Start value sent for the me view; paging never changes it.
    /// </summary>
    private int rankStart_me;
    private int backRank;
    /// <summary>
    /// Entry count of the last response; it drives the next button and the scroll target.
    /// </summary>
    private int dataCnt;

    public UIScrollView scroll_view;

    RANKER_TYPE ranker_type;

    private bool buttonsActive = true;

    public void SetButtonsActive(bool active) {
        this.buttonsActive = active;
        SetBtn();
    }

    IList<MsgLegion> data;
    /// <summary>
    /// True only for the first load after Init, so the scroll position resets on a fresh view but
    /// is kept while paging.
    /// </summary>
    private bool isReset = false;

    public void Init(RANKER_TYPE ranker_type) {
        labelSeasonName.SetText( "SEASON {0}", Net.Instance.GetLord().Season_seq );
        isReset = true;
        SetRankerType(ranker_type);
        legion_grid.Clear();
        SetContents();
    }

    public void SetRankerType(RANKER_TYPE ranker_type) {
        this.ranker_type = ranker_type;
    }

    public void OnEnable() {
        btnNext.SetCallback( OnNextRank );
        btnPrev.SetCallback( OnPrevRank );
        labelNo.SetText( string.Empty );
        ranker_type = RANKER_TYPE.ME;
        backRank = 1;
        rankStart_all = 1;
        rankStart_me = 0;
    }

    public void SetContents() {
        var type_legion = Net.Instance.GetMyLegion().Type_legion;
        // In the me view, newbie and auto legion types get a message instead of a ranking, and no
        // request is made.
        if( ranker_type == RANKER_TYPE.ME && (type_legion == "LEGION_NEWBIE" || type_legion == "LEGION_AUTO") ){
            labelNo.SetMessage( "7983" );
            obj_btns.SetActiveEx(false);
        } else {
            // The all view sends rankStart_all and the me view sends rankStart_me; both ask for
            // PAGE_SIZE rows.
            Net.Instance.GetLegionRank( ranker_type == RANKER_TYPE.ALL ? rankStart_all : rankStart_me, PAGE_SIZE, res => {
                data = res;
                dataCnt = res.Count;
                // An empty page leaves the current grid rows in place; the no-rank message appears
                // only if the grid is empty as well.
                if( dataCnt == 0 ) {
                    if( legion_grid.GetRowCount() == 0 ){
                        NoRank();
                    }
                } else {
                    legion_grid.SetModel(this, res);
                    labelNo.SetText( string.Empty );
                    if( ranker_type == RANKER_TYPE.ALL ) {
                        SetBtn();
                    }
                }
                if( ranker_type == RANKER_TYPE.ME ) {
                    SetScrollLegion();
                } else {
                    if( isReset && scroll_view != null ) scroll_view.ResetPosition();
                }
            });
        }
    }

    private void SetScrollLegion() {
        // The scroll target is the middle row: 10 entries give row 5, and 0 or 1 entries become
        // row 1.
        int idx = dataCnt / 2;
        if( idx <= 0 ) idx = 1;

        // Scrolling needs at least 4 rows. It is skipped when the player's legion is in the list
        // with a rank below 4.
        if( dataCnt >= 4 ) {
            foreach( var x in data ) {
                if( x.Id == Net.Instance.GetLord().Legion_id ) {
                    if( x.Rank < 4 ) return;
                }
            }
            var target = legion_grid.GetCell(idx, 0);
            if(scroll_view != null) scroll_view.ScrollVerticalTo( target, true );
        }
    }

    private void SetBtn() {
        obj_btns.SetActiveEx(true);
        // Both buttons first follow buttonsActive, and the checks below may then disable them;
        // these checks use rankStart_all.
        btnPrev.SetButtonActive(true && this.buttonsActive, true);
        btnNext.SetButtonActive(true && this.buttonsActive, true);
        if( rankStart_all == 1  ) {
            btnPrev.SetButtonActive(false, true);
        }

        // With PAGE_SIZE 10, a start of 81 keeps next enabled (81 + 10 = 91), while 91 disables it
        // (101 >= 100).
        if( rankStart_all + PAGE_SIZE >= 100 ) {
            btnNext.SetButtonActive(false, true);
        }
        // A page shorter than PAGE_SIZE means there are no further ranks, so next is disabled.
        if( dataCnt < PAGE_SIZE ) {
            btnNext.SetButtonActive(false, true);
        }
    }

    private void OnNextRank() {
        isReset = false;
        // SetContents answers asynchronously, so the button changes below run before the new page
        // arrives; in the all view, SetBtn in the callback sets them again.
        rankStart_all += PAGE_SIZE;
        SetContents();

        if( rankStart_all + PAGE_SIZE >= 100 ) {
            btnNext.SetButtonActive(false, true);
        }
        btnPrev.SetButtonActive(true, true);
    }

    private void OnPrevRank() {
        isReset = false;
        rankStart_all -= PAGE_SIZE;
        SetContents();

        if( rankStart_all - PAGE_SIZE <= 1 ) {
            btnPrev.SetButtonActive(false, true);
        }
        btnNext.SetButtonActive(true, true);
    }

    private void NoRank() {
        labelNo.SetText( Message.Get("2836") );
        obj_btns.SetActiveEx(false);
    }
}
