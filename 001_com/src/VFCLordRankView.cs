/*
 * Shows VFC lord rankings in two modes. In ALL mode, one league is picked with the five league
 * buttons and shown ten ranks at a time, with previous and next buttons. In ME mode, a separate
 * grid and scroll view show the list the server returns for league 0 and start 0, scrolled toward
 * its middle. SetContents makes the request for either mode and turns each member into an
 * ArenaPersonalRankCellData with the league offset. It then updates the paging buttons or scrolls.
 * OnEnable resets to ALL mode at rank 1, and Init then picks the mode.
 */
using System.Collections.Generic;
using UnityEngine;
using NGUITools = valvanor.ngui.NGUITools;
using TTypes;
using valvanor.ngui;

public class VFCLordRankView : MonoBehaviour 
{
	public UIGridLayout lord_grid;
	public UILabel labelNo;
	public GameObject obj_btns;
	public UIButton btnNext;
	public UIButton btnPrev;
	/// <summary>
	/// First rank of the page shown in ALL mode, stepping 1, 11, ... up to 91.
	/// </summary>
	public int rankStart_all;
	public int rankStart_me = 0;
	private int dataCnt;
	private const int PAGE_SIZE = 10;
	
	public UIScrollView scroll_view;
	public UIScrollView scroll_view_me;
	public UIGridLayout lord_grid_me;
		
	private RANKER_TYPE ranker_type;
	
	public UIButton jokerBtn;
	public UIButton diamondBtn;
	public UIButton goldBtn;
	public UIButton silverBtn;
	public UIButton bronzeBtn;
	public GameObject selectedBtn;
	public UILabel selectedBtnLabel;
	/*Variables*/
	private UIButton currentLeague;
	private bool buttonsActive = true;
	/// <summary>
	/// League sent with each request. The buttons set 1, 2, 5, 8 or 11, the lowest id of each range
	/// VFCLeagueInfoView groups, and ME mode sends 0.
	/// </summary>
	private int leagueNumber = 0;
	private MsgVfcRankingResponse data;
	private bool isReset;
	/*Variables*/

	public void SetButtonsActive(bool active)
	{
		// SetBtn combines this flag with the page limits, so turning it off disables both paging
		// buttons.
		buttonsActive = active;
		SetBtn();
	}

	public void Init(RANKER_TYPE ranker_type)
	{
		isReset = true;
		SetRankerType(ranker_type);
		jokerBtn.SetCallback(OnJoker);
		diamondBtn.SetCallback(OnDiamond);
		goldBtn.SetCallback(OnGold);
		silverBtn.SetCallback(OnSilver);
		bronzeBtn.SetCallback(OnBronze);
		// ALL mode opens on the joker league, while ME mode loads straight away.
		if(ranker_type == RANKER_TYPE.ALL)
		{
			OnJoker();
		}else{
			SetContents();
		}
	}
	
	public void SetRankerType(RANKER_TYPE ranker_type)
	{
		this.ranker_type = ranker_type;
	}

	public void OnEnable()
	{
		btnNext.SetCallback(OnNextRank);
		btnPrev.SetCallback(OnPrevRank);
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

	private void SetContents()
	{
		if(ranker_type == RANKER_TYPE.ME)
		{
			scroll_view.gameObject.SetActiveEx(false);
			scroll_view_me.gameObject.SetActiveEx(true);
			lord_grid.gameObject.SetActiveEx(false);
			lord_grid_me.gameObject.SetActiveEx(true);
			
			obj_btns.SetActive(false);
			leagueNumber = 0;
		}else{
			scroll_view.gameObject.SetActiveEx(true);
			scroll_view_me.gameObject.SetActiveEx(false);
			lord_grid.gameObject.SetActiveEx(true);
			lord_grid_me.gameObject.SetActiveEx(false);
		}
		com.evlalix.network.Net.Instance.GetVFCLordRank(ranker_type == RANKER_TYPE.ALL ? rankStart_all : rankStart_me, leagueNumber, PAGE_SIZE, res =>
		{
			data = res;
			dataCnt = data.Members.Count;
			// On an empty page, the active grid is cleared and the no-rank message replaces the
			// paging buttons.
			if(dataCnt == 0)
			{
				if(ranker_type == RANKER_TYPE.ALL)
				{
					lord_grid.Clear();
				}else{
					lord_grid_me.Clear();
				}
				NoRank();
			} else {
				List<ArenaPersonalRankCellData> list = new List<ArenaPersonalRankCellData>();
				foreach(var d in data.Members)
				{
					list.Add(new ArenaPersonalRankCellData(d, data.League_offset));
				}
				if(ranker_type == RANKER_TYPE.ALL)
				{
					lord_grid.SetModel(this, list);
					labelNo.SetText(string.Empty);
					SetBtn();
				}else{
					lord_grid_me.SetModel(this, list);
					labelNo.SetText(string.Empty);
				}
			}
			if(ranker_type == RANKER_TYPE.ME)
			{
				SetScrollLord();
			}else if(isReset && scroll_view.IsNotNull()){
				scroll_view.ResetPosition();
			}
		});
	}
	
	private void SetScrollLord()
	{
		// Aims at the middle row: 10 rows give row 5, while 0 or 1 rows give 1. Nothing scrolls
		// with fewer than 4 rows, or when the player is in the league's top three, counted as rank
		// minus League_offset below 4.
		int center_idx = dataCnt/2;
		if(center_idx <= 0)
			center_idx = 1;
		if(dataCnt >= 4)
		{
			foreach(var member in data.Members)
			{
				if(member.Id == com.evlalix.network.Net.Instance.GetLord().Id && member.Rank - this.data.League_offset < 4)
				{
					return;
				}
			}
			var pos = lord_grid_me.GetCell(center_idx, 0);
			if(scroll_view_me.IsNotNull())
			{
				scroll_view_me.ScrollVerticalTo(pos);
			}
		}
	}
	
	#region button event
	private void OnJoker()
	{
		// Re-enables the previously chosen league button and disables this one, so the current
		// league can't be picked again. Each league choice restarts at rank 1.
		if(currentLeague.IsNotNull())
		{
			currentLeague.SetButtonActive(true);
		}
		jokerBtn.SetButtonActive(false);
		currentLeague = jokerBtn;
		
		SetSelectedBtn(jokerBtn);
		selectedBtnLabel.SetMessage("3168");
		leagueNumber = 1;
		rankStart_all = 1;
		SetContents();
	}

	private void OnDiamond()
	{
		if(currentLeague.IsNotNull())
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

	private void OnGold()
	{
		if(currentLeague.IsNotNull())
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

	private void OnSilver()
	{
		if(currentLeague.IsNotNull())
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

	private void OnBronze()
	{
		if(currentLeague.IsNotNull())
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
	#endregion
	private void SetSelectedBtn(UIButton btn)
	{
		selectedBtn.transform.SetLocalPositionY(btn.transform.localPosition.y);
	}
	
	private void OnNextRank()
	{
		isReset = true;
		rankStart_all += PAGE_SIZE;
		// Past 100 the start snaps back to 91: from 91, a press gives 101 and lands on 91 again.
		if(rankStart_all > 100)
		{
			rankStart_all = 91;
		}
		SetContents();
	}
	
	private void OnPrevRank()
	{
		isReset = true;
		rankStart_all -= PAGE_SIZE;
		// From 1, a press gives -9, which is held at 1.
		if(rankStart_all < 1)
		{
			rankStart_all = 1;
		}
		SetContents();
	}

	private void SetBtn()
	{
		obj_btns.SetActiveEx(true);			
		// Both buttons start from buttonsActive, and the checks below can only turn them off.
		btnPrev.SetButtonActive(true && buttonsActive);
		btnNext.SetButtonActive(true && buttonsActive);
		if(rankStart_all == 1)
		{
			btnPrev.SetButtonActive(false);
		}
		// Next is off from start 91 onward (91 + 10 = 101), on a short last page, and for the
		// joker league, so only the joker league's first page can be reached.
		if(rankStart_all + PAGE_SIZE >= 100)
		{
			btnNext.SetButtonActive(false);
		}
		if(dataCnt < PAGE_SIZE)
		{
			btnNext.SetButtonActive(false);
		}
		if(currentLeague == jokerBtn)
		{
			btnNext.SetButtonActive(false);
		}
	}
	
	private void NoRank()
	{
		labelNo.SetText(Message.Get("2836"));
		obj_btns.SetActiveEx(false);
	}
}
