/*
 * Shows the arena reward plans from the network settings in a grid, or a warning when there are
 * none. It also shows a countdown to the next ranking and the lord's current rank.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class ArenaRewardPopup : PopupBase
{
	public UIGridLayout grid;
	public UILabel labelMyRank;
	public TimerBar timer;
	public UILabel labelWarning;
	
	protected override void Init(UIWindow window)
	{
	}
	
	protected override void PreOpen()
	{
	}

	protected override void PreClose()
	{
	}


	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
	}
	
	protected override void GetContents(object seed, Action callback)
	{
		// Nothing is loaded here; the callback is invoked at once and the content comes from data
		// Net already holds.
		callback();
	}
	
	protected override void SetContents()
	{
		var setting = Net.Instance.GetSetting();
		// 보상 설정
		labelWarning.SetText(string.Empty);
		// A null or empty plan list leaves the grid alone and puts the no-reward message into the
		// warning label that was just cleared.
		if (setting.Reward_plans != null && setting.Reward_plans.Count > 0) {
			grid.SetModel(this, setting.Reward_plans);
		} else {
			labelWarning.SetText(Message.Get("NO_REWARD_TEXT"));
		}
		timer.Init(new TimerData(Net.Instance.GetLord().Next_ranking_starts_in));

		// The heading is wrapped in an NGUI colour tag, with the rank after the colon.
		UILabelEx.SetText(labelMyRank, "[d2fd35]{0}[-] : {1}", Message.Get("1685"), Net.Instance.GetLord().Rank);
	}
	
	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}
	
	public static void Open(Action<ArenaRewardPopup> callback = null)
	{
		PopupManager.Open<ArenaRewardPopup>(null, callback);
	}
}
