/*
 * Shows the time-box reward popup: one tab per reward grade, a title for the player's grade and
 * step, and a countdown timer. GetContents takes a ChatHistory seed, sets the top menu caption and
 * configures the timer from it. SetContents then hands each grade's info to its ConnectedRewardTab
 * and selects the tab that matches the player's grade.
 */
using System;
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class ConnectedRewardPopup : PopupBase {
	public UILabel labelTitle;
	public UILabel labelTitleType;
	public TimerBar tradingShipTimer;
	protected override void Init(UIWindow window) {
	}
	#region impl
	protected override void PreOpen() {
	}
	
	protected override void PreClose() {
	}
	
	protected override void PostOpen() {
	}

	protected override void SetContentsLazy(){
	}

	protected override void GetContents(object seed, Action callback){
		ChatHistory hist = seed as ChatHistory;
		top_info = new TopMenuInfo(Message.Get("5518"));
		OnDailyRefresh(hist);
		callback();
	}
	protected override void SetContents() {
		MsgVip vip_info = Net.Instance.GetVip();
		MsgVipTimeboxInfo vip_timebox = null;

		// The grades go in a fixed order that maps them to tab indexes 0 to 4, so a player with
		// grade "S" gets tab 2 selected.
		MsgVipTimeboxInfo[] month_tabox = new MsgVipTimeboxInfo[5];
		month_tabox[0] = Net.Instance.GetTimeboxInfo().Find(p => p.Reward_grade == "A");
		month_tabox[1] = Net.Instance.GetTimeboxInfo().Find(p => p.Reward_grade == "A+");
		month_tabox[2] = Net.Instance.GetTimeboxInfo().Find(p => p.Reward_grade == "S");
		month_tabox[3] = Net.Instance.GetTimeboxInfo().Find(p => p.Reward_grade == "S+");
		month_tabox[4] = Net.Instance.GetTimeboxInfo().Find(p => p.Reward_grade == "SS");

		for ( int i = 0 ; i < 5 ; i++){
			// Find returns null for a grade the server did not send, so that grade is skipped
			// here; any tab that does match the player's grade becomes active.
			if (month_tabox[i] == null)
				continue;
			(tabs.GetTab(i) as ConnectedRewardTab).SetGrade(month_tabox[i]);
			if (month_tabox[i].Reward_grade == vip_info.Time_box_reward_grade) {
				vip_timebox = month_tabox[i];
				tabs.SetActiveTab(i);
			}
		}

		// The title is set only when some grade matched the player's. Otherwise the label keeps
		// whatever text it had.
		if (vip_timebox != null)
			labelTitle.SetText(Message.Get("5857", vip_timebox.Reward_grade));

		// The step text is built only when a step is present and is cleared otherwise.
		if(Net.Instance.GetTimeBoxStep() != null)
		{
			labelTitleType.SetText(Message.Get("5858", Net.Instance.GetTimeBoxStep()));
		}
		else
		{
			labelTitleType.SetText(string.Empty);
		}

		tradingShipTimer.SetActiveEx(true);
	}
	protected override void PostClose() {
	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}
	#endregion

	public static void Open(ChatHistory hist, Action<ConnectedRewardPopup> callback = null) {
		PopupManager.Open<ConnectedRewardPopup>(hist, callback);
	}

	/// <summary>
	/// A zero or positive timeBoxLeft starts a countdown, which is hidden during the initial
	/// tutorial. A negative value shows the timer with a fixed message instead, and a null seed
	/// only activates it.
	/// </summary>
	void OnDailyRefresh(ChatHistory hist)
	{
		tradingShipTimer.SetActiveEx(true);

		if(hist != null)
		{
			int timeboxLeft = hist.timeBoxLeft;
			if(timeboxLeft >= 0)
			{
				tradingShipTimer.Init(new TimerData(hist.timeBoxLeft), Message.Get("6095"));
				tradingShipTimer.SetActiveEx(!Singleton<TutorialManager>.Instance.IsInitialTutorial());
			}
			else
			{
				tradingShipTimer.SetActiveEx(true);
				UILabelEx.SetText(tradingShipTimer.label, Message.Get("6094"));
			}
		}
		else
		{
			tradingShipTimer.SetActiveEx(true);
		}
	}
}
