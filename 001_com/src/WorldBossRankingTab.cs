/*
 * Paged world boss ranking tab with ROW entries per page, ranked by damage or by count as set in
 * the inspector. It starts at the top range from rank 1, and the my-rank button jumps near the
 * player's own rank. GetContents first loads the boss info, which holds the player's ranks, then
 * the ranking page starting at rankBegin. SetContents fills the grid for the current range.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class WorldBossRankingTab : UITab {
    public const int ROW = 10;
    public enum RankRangeType
    {
        MyRank = 0,
        TopRank = 1,
    }

    public enum RankType
    {
        Damage = 0,
        Count = 1,
    }

    public const string PREV_BUTTON = "prevButton";
    public const string NEXT_BUTTON = "nextButton";
    public const string MY_RANK_BUTTON = "myRankButton";
    public const string TOP_RANK_BUTTON = "topRankButton";
    public ObjSwitch rankSwitch;
    public UIGridLayout topGrid;
    public UIGridLayout myGrid;
    public RankType rankType;

	RankRangeType rangeType = RankRangeType.TopRank;
	int rankBegin = 1;
	MsgWorldbossInfoResponse info;
	MsgRankingWorldbossResponse res;

    protected override void Init() {
		buttons = GetComponent<ButtonHandler> ();
		buttons.AddCallback(MY_RANK_BUTTON, OnMyRank);
		buttons.AddCallback (TOP_RANK_BUTTON, OnTopRank);
		buttons.AddCallback (PREV_BUTTON, OnPrev);
		buttons.AddCallback (NEXT_BUTTON, OnNext);
	}

	string GetRankType()
	{
		return rankType == RankType.Damage ? "RANKING_DAMAGE" : "RANKING_COUNT";
	}

	int GetMyRank()
	{
		return rankType == RankType.Damage ? info.Damage_rank : info.Count_rank;
	}

	UIGridLayout GetGrid() {
		return rangeType == RankRangeType.MyRank ? myGrid : topGrid;
	}
	
	void OnMyRank() {
		rangeType = RankRangeType.MyRank;
		rankSwitch.Set(RankRangeType.MyRank);
		// The page starts five places above the player: rank 37 starts at 32, and rank 3 is
		// clamped to 1.
		rankBegin = Mathf.Max(1, GetMyRank() - 5);
		Refresh();
	}

	void OnTopRank() {
		rangeType = RankRangeType.TopRank;
		rankSwitch.Set(RankRangeType.TopRank);
    	rankBegin = 1;
		Refresh();
	}

	void OnPrev() {
        // Paging back clamps at 1, so 25 goes to 15 and 5 goes to 1; the previous button stays
        // active only while rankBegin is above 1.
        rankBegin = Mathf.Max(1, rankBegin - ROW);
		UIButton btn = buttons.GetButton (PREV_BUTTON);
		btn.SetButtonActive (rankBegin > 1);
        Refresh();
    }
    
    void OnNext() {
		// Forward paging has no upper limit in this class.
		rankBegin += ROW;
		buttons.GetButton (PREV_BUTTON).SetButtonActive (rankBegin > 1);
        Refresh();
	}
    
    protected override void GetContents(object seed, Action callback) {
        Net.Instance.GetWorldBossInfo((f) =>{
            info = f;
            Net.Instance.GetWorldBossRanking(rankBegin, ROW, GetRankType(), (MsgRankingWorldbossResponse res) => {
            	this.res = res;
            	callback.Call();
        	});
        });
	}
    
    protected override void SetContents() {
		rankSwitch.Set (rangeType);
		GetGrid().SetModel(this, res.Rankers);
		// The scroll view is reset so each new page shows from its first row.
		GetGrid().GetComponentInParent<UIScrollView>().ResetPosition();
    }

    protected override void PreOpen() {
	}

    protected override void PostClose() {
    }
}
