/*
 * Shows legion history as two lists, battle and guild, each narrowed by three filter buttons.
 * GetContents requests the history through Net, keeps the response in res and only then lets the
 * tab continue. SetContents draws both lists from res. A filter button stores its filter number
 * and redraws only its own list from the same cached response, without a new request. The
 * "legion.changed" event is registered to Refresh. Because every redraw reads res, no list can be
 * drawn before the first response arrives.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using valvanor.ngui;
using com.evlalix.network;

public class LegionHistoryTab : UITab {
	public UIGridLayout history_guild;
	public UIGridLayout history_battle;

	public UIScrollView scroll_guild;
	public UIScrollView scroll_battle;

	public UIButton btn_guild_all;
	public UIButton btn_guild_donate;
	public UIButton btn_guild_member;

	public UIButton btn_battle_all;
	public UIButton btn_battle_conquest;
	public UIButton btn_battle_guild;

	/// <summary>
	/// Shared by both lists, and replaced each time GetContents receives a response.
	/// </summary>
	MsgLegionHistoryResponse res;
	
	/// <summary>
	/// Filter numbers: 0 is all. For battle, 1 is conquest and 2 is guild battle. For guild, 1 is
	/// donations and 2 is everything else. Both start at 0.
	/// </summary>
	int tab_guild_number;
	int tab_battle_number;


	protected override void Init() {
		UIButtonEx.SetCallback(btn_guild_all, OnTabGuildAll, false);
		UIButtonEx.SetCallback(btn_guild_donate, OnTabGuildDonate, false);
		UIButtonEx.SetCallback(btn_guild_member, OnTabGuildMember, false);

		UIButtonEx.SetCallback(btn_battle_all, OnTabBattleAll, false);
		UIButtonEx.SetCallback(btn_battle_conquest, OnTabBattleConquest, false);
		UIButtonEx.SetCallback(btn_battle_guild, OnTabBattleGuild, false);


		RegisterEvent("legion.changed", Refresh);
	}


	protected override void GetContents(object seed, Action callback) {
		Net.Instance.GetLegionHistory(delegate(MsgLegionHistoryResponse r) {
			res = r;
			callback.Call();
		});
	}

	protected override void SetContents() {
		SetBattleHistoryTab();
		SetGuildHistoryTab();
	}

	protected override void PreOpen(){}
	protected override void PostClose(){}
#region Setting info
	void SetBattleHistoryTab() {
		List<MsgLegionHistory> historyList = new List<MsgLegionHistory>();
		// The current filter's button gets false and the other two get true.
		if(tab_battle_number == 0) {
			UIButtonEx.SetButtonActive(btn_battle_all, false, true);
			UIButtonEx.SetButtonActive(btn_battle_conquest, true, true);
			UIButtonEx.SetButtonActive(btn_battle_guild, true, true);
		} else if(tab_battle_number == 1) {
			UIButtonEx.SetButtonActive(btn_battle_all, true, true);
			UIButtonEx.SetButtonActive(btn_battle_conquest, false, true);
			UIButtonEx.SetButtonActive(btn_battle_guild, true, true);
		} else {
			UIButtonEx.SetButtonActive(btn_battle_all, true, true);
			UIButtonEx.SetButtonActive(btn_battle_conquest, true, true);
			UIButtonEx.SetButtonActive(btn_battle_guild, false, true);
		}
		// Filter 1 keeps CONQUEST entries, 2 keeps GUILD_BATTLE entries and 0 keeps all. Any other
		// value keeps none.
		foreach(MsgLegionHistory history in res.Battle_histories) {
			if((tab_battle_number == 1) && (history.Type_history == "CONQUEST")){
				historyList.Add(history);
			} else if((tab_battle_number == 2) && (history.Type_history == "GUILD_BATTLE")) {
				historyList.Add(history);
			} else if(tab_battle_number == 0) {
				historyList.Add(history);
			}
		}
		// The received order is reversed before display, so [a, b, c] is shown as c, b, a.
		historyList.Reverse();
		history_battle.SetModel(this, historyList);
		// The scroll position is reset after the model changes, so a new filter starts at the top
		// of its list.
		scroll_battle.ResetPositionY();
	}

	void SetGuildHistoryTab() {
		List<MsgLegionHistory> historyList = new List<MsgLegionHistory>();
		if(tab_guild_number == 0) {
			UIButtonEx.SetButtonActive(btn_guild_all, false, true);
			UIButtonEx.SetButtonActive(btn_guild_donate, true, true);
			UIButtonEx.SetButtonActive(btn_guild_member, true, true);
		} else if(tab_guild_number == 1) {
			UIButtonEx.SetButtonActive(btn_guild_all, true, true);
			UIButtonEx.SetButtonActive(btn_guild_donate, false, true);
			UIButtonEx.SetButtonActive(btn_guild_member, true, true);
		} else {
			UIButtonEx.SetButtonActive(btn_guild_all, true, true);
			UIButtonEx.SetButtonActive(btn_guild_donate, true, true);
			UIButtonEx.SetButtonActive(btn_guild_member, false, true);
		}
		foreach(MsgLegionHistory history in res.Member_histories) {
			if((tab_guild_number == 1) && (history.Type_history == "DONATE")) {
				historyList.Add(history);
			} else if((tab_guild_number == 2) && (history.Type_history != "DONATE")) {
				historyList.Add(history);
			} else if(tab_guild_number == 0) {
				historyList.Add(history);
			}
		}
		historyList.Reverse();
		history_guild.SetModel(this, historyList);
		scroll_guild.ResetPositionY();
	}
#endregion

#region Button
	void OnTabGuildAll() {
		tab_guild_number = 0;
		SetGuildHistoryTab();
	}
	
	void OnTabGuildDonate() {
		tab_guild_number = 1;
		SetGuildHistoryTab();
	}
	
	void OnTabGuildMember() {
		tab_guild_number = 2;
		SetGuildHistoryTab();
	}
	
	void OnTabBattleAll() {
		tab_battle_number = 0;
		SetBattleHistoryTab();
	}
		
	void OnTabBattleConquest() {
		tab_battle_number = 1;
		SetBattleHistoryTab();
	}
		
	void OnTabBattleGuild() {

	}
#endregion
}
