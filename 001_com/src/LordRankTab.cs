/*
 * Switches between three sub-views: all rankings, the player's own ranking, and rewards. tabNo
 * records the last one chosen so that SetContents reopens it. Each handler disables its own tab
 * button and enables the other two. The league buttons and the selected-league highlight are shown
 * only in the all-rankings view.
 */
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class LordRankTab : UITab {

	public  LordRankView 	lord_view;
	public  LordRewardView 	reward_view;

	public UIButton btnAll;
	public UIButton btnMe;
	public UIButton btnReward;
	public UIButton btnLeagueInfo;
	public UILabel labelSeasonName;

	public UIButton jokerBtn;
	public UIButton diamondBtn;
	public UIButton goldBtn;
	public UIButton silverBtn;
	public UIButton bronzeBtn;

	public GameObject selectedBtn;
	public UILabel selectedBtnLabel;

	/// <summary>
	/// 0 means the all view and 1 the player's own view; any other value opens the reward view.
	/// </summary>
	int tabNo = 0;

	protected override void Init()
	{
		btnAll.SetCallback(new EventDelegate.Callback(OnAll));
		btnMe.SetCallback(new EventDelegate.Callback(OnMe));
		btnReward.SetCallback(new EventDelegate.Callback(OnReward));
		btnLeagueInfo.SetCallback(new EventDelegate.Callback(OnLeagueInfo));

		// This initial button and view state matches the all view, which is tabNo 0.
		btnAll.SetButtonActive(false);
		btnMe.SetButtonActive(true);
		btnReward.SetButtonActive(true);

		lord_view.gameObject.SetActive(true);
		reward_view.gameObject.SetActive(false);
	}

	protected override void PreOpen() 
	{
	}

	protected override void GetContents(object seed, System.Action callback)
	{
		callback();
	}

	protected override void SetContents() 
	{		
		labelSeasonName.SetText("SEASON {0}", Net.Instance.GetLord().Season_seq);

		if (tabNo == 0)
		{
			OnAll();
		}
		else if (tabNo == 1)
		{
			OnMe();
		}
		else
		{
			OnReward();
		}
	}

	protected override void PostClose() 
	{
	}

	void OnLeagueInfo()
	{
		ArenaInfoPopup.Open();
	}

	void OnAll ()
	{
		tabNo = 0;
		// The view is activated before Init because Unity then runs LordRankView.OnEnable, which
		// resets ranker_type and the rank starts. If Init ran first, OnEnable would overwrite the
		// type it set.
		lord_view.gameObject.SetActive(true);
		// This is set before Init so that SetBtn, run when the ranking reply arrives, sees the
		// right value.
		lord_view.SetButtonsActive(true);
		reward_view.gameObject.SetActive(false);
		lord_view.Init(RANKER_TYPE.ALL);
		btnAll.SetButtonActive(false);
		btnMe.SetButtonActive(true);
		btnReward.SetButtonActive(true);

		jokerBtn.SetActiveEx(true);
		diamondBtn.SetActiveEx(true);
		goldBtn.SetActiveEx(true);
		silverBtn.SetActiveEx(true);
		bronzeBtn.SetActiveEx(true);

		selectedBtn.SetActiveEx(true);
		selectedBtnLabel.SetActiveEx(true);
	}

	void OnMe ()
	{
		tabNo = 1;
		lord_view.gameObject.SetActive(true);
		// Disabling here makes SetBtn show both paging buttons as disabled. SetContents then hides
		// obj_btns entirely for the ME type.
		lord_view.SetButtonsActive(false);
		reward_view.gameObject.SetActive(false);
		lord_view.Init(RANKER_TYPE.ME);
		btnAll.SetButtonActive(true);
		btnMe.SetButtonActive(false);
		btnReward.SetButtonActive(true);

		jokerBtn.SetActiveEx(false);
		diamondBtn.SetActiveEx(false);
		goldBtn.SetActiveEx(false);
		silverBtn.SetActiveEx(false);
		bronzeBtn.SetActiveEx(false);
		
		selectedBtn.SetActiveEx(false);
		selectedBtnLabel.SetActiveEx(false);
	}

	void OnReward ()
	{
		tabNo = 2;
		lord_view.gameObject.SetActive(false);
		reward_view.gameObject.SetActive(true);
		// Only the reward view is initialised here; lord_view is simply deactivated and keeps its
		// last data.
		reward_view.Init();
		btnAll.SetButtonActive(true);
		btnMe.SetButtonActive(true);
		btnReward.SetButtonActive(false);

		jokerBtn.SetActiveEx(false);
		diamondBtn.SetActiveEx(false);
		goldBtn.SetActiveEx(false);
		silverBtn.SetActiveEx(false);
		bronzeBtn.SetActiveEx(false);
		
		selectedBtn.SetActiveEx(false);
		selectedBtnLabel.SetActiveEx(false);
	}
}
