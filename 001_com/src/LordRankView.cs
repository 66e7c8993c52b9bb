/*
 * Pages through lord rankings fetched from the server. In the ALL mode, a league button chooses
 * the league number and restarts at rank 1. Next and Prev move rankStart_all by PAGE_SIZE within 1
 * to 91. Each change calls SetContents, which sends GetLordRank, and OnLordRank fills the grid and
 * updates the paging buttons. The ME mode uses a separate grid and scroll view with league 0 and
 * rankStart_me, and scrolls towards the player's row. OnEnable resets this state, so Init has to
 * come after activation.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;

public class LordRankView : MonoBehaviour {
	
	const int  	 PAGE_SIZE 	= 10;

	public UIGridLayout lord_grid;
	public UILabel 		labelNo;
	public GameObject 	obj_btns;
	public UIButton 	btnNext;
	public UIButton 	btnPrev;

	/// <summary>
	/// OnNextRank and OnPrevRank keep this between 1 and 91; each league handler resets it to 1.
	/// </summary>
	public int 			rankStart_all;
	public int 			rankStart_me;
	int 				dataCnt = 0;

	public UIScrollView scroll_view;

	public UIScrollView scroll_view_me;
	public UIGridLayout lord_grid_me;

	RANKER_TYPE ranker_type;

	public UIButton jokerBtn;
	public UIButton diamondBtn;
	public UIButton goldBtn;
	public UIButton silverBtn;
	public UIButton bronzeBtn;

	public GameObject selectedBtn;
	public UILabel selectedBtnLabel;
	UIButton currentLeague;
	/// <summary>
	/// Sent as the league filter: 1 for joker, 2 for diamond, 5 for gold, 8 for silver, 11 for
	/// bronze, and 0 in the ME mode.
	/// </summary>
	int leagueNumber;

	MsgRankingLordResponse data;

	bool isReset;

	/// <summary>
	/// This is the upper limit for Prev and Next; the later checks in SetBtn can only disable them
	/// further.
	/// </summary>
	bool buttonsActive = true;

	public void SetButtonsActive(bool active)
	{
		buttonsActive = active;
		SetBtn();
	}

	/// <summary>
	/// Callbacks are registered again on each call. ALL goes through OnJoker, which selects the
	/// joker league and sends the request; ME sends its request directly.
	/// </summary>
	public void Init(RANKER_TYPE ranker_type)
	{
		isReset = true;
		SetRankerType(ranker_type);

		jokerBtn.SetCallback(new EventDelegate.Callback(OnJoker));
		diamondBtn.SetCallback(new EventDelegate.Callback(OnDiamond));
		goldBtn.SetCallback(new EventDelegate.Callback(OnGold));
		silverBtn.SetCallback(new EventDelegate.Callback(OnSilver));
		bronzeBtn.SetCallback(new EventDelegate.Callback(OnBronze));

		if (ranker_type == RANKER_TYPE.ALL)
		{
			OnJoker();
		}
		else
		{
			SetContents();
		}
	}

	public void SetRankerType(RANKER_TYPE ranker_type)
	{
		this.ranker_type = ranker_type;
	}

	/// <summary>
	/// Runs whenever the object becomes active. It clears the no-rank label and returns to the ALL
	/// mode with the first page.
	/// </summary>
	public void OnEnable()
	{
		btnNext.SetCallback(new EventDelegate.Callback(OnNextRank));
		btnPrev.SetCallback(new EventDelegate.Callback(OnPrevRank));
		
		jokerBtn.SetButtonActive(true);
		diamondBtn.SetButtonActive(true);
		goldBtn.SetButtonActive(true);
		silverBtn.SetButtonActive(true);
		bronzeBtn.SetButtonActive(true);

		labelNo.SetText(string.Empty);

		ranker_type = RANKER_TYPE.ALL;
		rankStart_all = 1;
		rankStart_me = 0;
	}

	void SetContents()
	{
		if (ranker_type == RANKER_TYPE.ME)
		{
			scroll_view.SetActiveEx(false);
			scroll_view_me.SetActiveEx(true);
			lord_grid.SetActiveEx(false);
			lord_grid_me.SetActiveEx(true);
			obj_btns.SetActive(false);
			leagueNumber = 0;
		}
		else
		{
			scroll_view.SetActiveEx(true);
			scroll_view_me.SetActiveEx(false);
			lord_grid.SetActiveEx(true);
			lord_grid_me.SetActiveEx(false);
		}

		// PAGE_SIZE ranks are asked for; OnLordRank handles the reply. The "me" view always sends league
		// 0 and rankStart_me.
		Net.Instance.GetLordRank( ranker_type == RANKER_TYPE.ALL ? rankStart_all : rankStart_me , leagueNumber, PAGE_SIZE,OnLordRank);
	}
	void SetScrollLord()
	{
		// The target row is half the row count, at least 1; for example, 10 rows scroll to cell 5.
		// Scrolling happens only with 4 or more rows.
		int index = dataCnt / 2;
		if (index <= 0)
		{
			index = 1;
		}

		if (dataCnt >= 4)
		{
			foreach (MsgLegionMember member in data.Members)
			{
				if (member.Id == Net.Instance.GetLord().Id)
				{
					// A rank relative to League_offset below 4 means the player is near the top,
					// so no scroll is made. For example, rank 103 with offset 100 gives 3.
					if (member.Rank - data.League_offset < 4)
					{
						return;
					}
				}
			}

			Transform t = lord_grid_me.GetCell(index, 0);
			if (scroll_view_me != null)
			{
				scroll_view_me.ScrollVerticalTo(t);
			}
		}
	}

	void OnJoker ()
	{
		// Every league handler follows this pattern: re-enable the previous league's button,
		// disable the chosen one, then move the highlight to it.
		if (currentLeague != null)
		{
			currentLeague.SetButtonActive(true);
		}
		jokerBtn.SetButtonActive(false);
		currentLeague = jokerBtn;
		SetSelectedBtn(jokerBtn);
		selectedBtnLabel.SetMessage( "3168");
		leagueNumber = 1;
		rankStart_all = 1;
		SetContents();
	}
	
	void OnDiamond ()
	{
		if (currentLeague != null)
		{
			currentLeague.SetButtonActive(true);
		}
		diamondBtn.SetButtonActive(false);
		currentLeague = diamondBtn;
		SetSelectedBtn(diamondBtn);
		selectedBtnLabel.SetMessage("3167");
		leagueNumber = 2;
		rankStart_all = 1;
		SetContents();
	}
	
	void OnGold ()
	{
		if (currentLeague != null)
		{
			currentLeague.SetButtonActive(true);
		}
		goldBtn.SetButtonActive(false);
		currentLeague = goldBtn;
		SetSelectedBtn(goldBtn);
		selectedBtnLabel.SetMessage("3166");
		leagueNumber = 5;
		rankStart_all = 1;
		SetContents();
	}
	
	void OnSilver ()
	{
		if (currentLeague != null)
		{
			currentLeague.SetButtonActive(true);
		}
		silverBtn.SetButtonActive(false);
		currentLeague = silverBtn;
		SetSelectedBtn(silverBtn);
		selectedBtnLabel.SetMessage("3165");
		leagueNumber = 8;
		rankStart_all = 1;
		SetContents();
	}
	
	void OnBronze ()
	{
		if (currentLeague != null)
		{
			currentLeague.SetButtonActive(true);
		}
		bronzeBtn.SetButtonActive(false);
		currentLeague = bronzeBtn;
		SetSelectedBtn(bronzeBtn);
		selectedBtnLabel.SetMessage("3164");
		leagueNumber = 11;
		rankStart_all = 1;
		SetContents();
	}

	void SetSelectedBtn(UIButton btn)
	{
		// The highlight only takes the chosen button's y; its x is left as it is.
		selectedBtn.transform.SetLocalPositionY(btn.transform.localPosition.y);
	}

	void OnNextRank()
	{
		isReset=true;
		// Example: 81 becomes 91; 91 becomes 101, which is over 100, so it is clamped back to 91,
		// the start of the last page.
		rankStart_all = rankStart_all + PAGE_SIZE;
		if (rankStart_all > 100)
		{
			rankStart_all = 91;
		}
		SetContents();
	}
	
	void OnPrevRank()
	{
		isReset=true;
		// Example: 11 becomes 1; 1 becomes -9, which is clamped to 1.
		rankStart_all = rankStart_all - PAGE_SIZE;
		if (rankStart_all < 1)
		{
			rankStart_all = 1;
		}
		SetContents();
	}

	void SetBtn()
	{
		obj_btns.SetActiveEx(true);
		btnPrev.SetButtonActive(buttonsActive);
		btnNext.SetButtonActive(buttonsActive);

		if (rankStart_all == 1) {
			btnPrev.SetButtonActive(false);
		}
		
		// From 91, 91 + 10 = 101 reaches the limit, so Next is disabled. From 81 the sum is 91, so
		// Next stays enabled unless the page was short.
		if (rankStart_all + PAGE_SIZE >= 100)
		{
			btnNext.SetButtonActive(false);
		}
		
		if (dataCnt < PAGE_SIZE)
		{
			btnNext.SetButtonActive(false);
		}

		// Next is never enabled while the joker league is selected.
		if (currentLeague == jokerBtn)
		{
			btnNext.SetButtonActive(false);
		}
		
	}
	
	/// <summary>
	/// Shows the "no rank" message and hides the paging buttons.
	/// </summary>
	void NoRank()
	{
		labelNo.SetText(Message.Get("2836"));
		obj_btns.SetActiveEx(false);
	}

	void OnLordRank(MsgRankingLordResponse res)
	{
		data = res;
		// dataCnt is stored before branching because SetBtn and SetScrollLord both read it.
		dataCnt = data.Members.Count;

		if (dataCnt == 0)
		{
			if (ranker_type == RANKER_TYPE.ALL)
			{
				lord_grid.Clear();
			}
			else
			{
				lord_grid_me.Clear();

			}
			NoRank();
		}
		else
		{			
			List<ArenaPersonalRankCellData> temp_values = new List<ArenaPersonalRankCellData>(); 
			
			foreach(MsgLegionMember Member in data.Members)
			{
				// Each cell gets League_offset, the same offset SetScrollLord subtracts from Rank.
				temp_values.Add(new ArenaPersonalRankCellData(Member, data.League_offset));
			}

			if (ranker_type == RANKER_TYPE.ALL)
			{
				lord_grid.SetModel(this, temp_values);
				labelNo.SetText(string.Empty);
				// Paging buttons are updated only for a non-empty ALL reply; an empty reply goes
				// through NoRank instead.
				SetBtn();
			}
			else
			{
				lord_grid_me.SetModel(this, temp_values);
				labelNo.SetText(string.Empty);
			}
		}

		if (ranker_type == RANKER_TYPE.ME)
		{
			// An empty ME reply still comes here, but SetScrollLord does nothing when dataCnt is
			// below 4.
			SetScrollLord();
		}
		else
		{
			if (isReset)
			{
				// In the ALL mode, when isReset is set, the scroll view is returned to its start
				// after each reply.
				if (scroll_view != null)
				{
					scroll_view.ResetPosition();
				}
			}
		}
	}
}
