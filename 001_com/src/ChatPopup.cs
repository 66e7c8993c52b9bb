/*
 * Chat popup with tabs. On open it restores the last viewed tab and switches a DailyRewardChecker
 * into chat refresh mode, switching it back on close. Guild chat is locked for players without a
 * real legion, and a "legion.changed" event refreshes that state. The static channel code is
 * shared by the chat tabs: GetChannel fills in a language-based default on first use, and
 * SetChannel saves the choice and pulls recent chats.
 */
using UnityEngine;
using valvanor.ngui;
using config.ex;
using System;
using com.evlalix.network;

/// <summary>
/// 소식창
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class ChatPopup : PopupBase {
	public const int CHAT_PULL_SIZE = 20;
	public static int channel;

	private Vector3 initialPosition;
	public GameObject guildLock;
	public UITab guildTab;

	protected override void Init(UIWindow window) {
		// The position is captured once and restored on every PreOpen, so a move made while the
		// popup is open does not carry over.
		initialPosition = transform.position;
		tabs.SetTabMoveCallback(OnChangeTab);
		RegisterEvent("legion.changed", Refresh);

	}
	
	protected override void PreOpen() {
		transform.position = initialPosition;
		SetRefreshInterval(true);
	}
	
	protected override void PreClose() {
	}
	
	protected override void PostOpen() {
	}
	
	protected override void PostClose() {
		SetRefreshInterval(false);
	}

	protected override void SetContentsLazy() {
	}
	
	protected override void GetContents(object seed, Action callback) {
		// 마지막으로 본 tab
		tabs.SetActiveTab(ChatTab.lastviewtab);
		callback();
	}
	
	// call after data arrives
	protected override void SetContents() {
		// 부녀회 미가입자는 부녀회 채팅을 볼 수 없음
		guildLock.SetActive(!IsGuildMember());
	}
	
	// 부녀회 채팅을 열 때 미가입자를 튕겨냄
	private void OnChangeTab(UITab tab, Action callback) {
		// A non-member gets a message and the callback is not called, so the active tab stays as
		// it was.
		if (tab==guildTab && !IsGuildMember()) {
			MessagePopup.OpenMessage("4", "6090", "OK", null);
		} else {
			callback();
		}
	}
	
	// 미가입자 판별
	private bool IsGuildMember() {
		MsgLegion l = Net.Instance.GetMyLegion();
		// A legion of type LEGION_AUTO does not count as membership.
		return l!=null && !l.Type_legion.EqualsEx("LEGION_AUTO");
	}
		
	// 서버 스케쥴 조정
	private void SetRefreshInterval(bool chatMode) {
		// If no DailyRewardChecker exists in the scene, nothing is changed.
		DailyRewardChecker checker = FindObjectOfType<DailyRewardChecker>();
		if (checker!=null) {
			checker.SetRefreshInterval(chatMode);
		}
	}
	
	///
	/// STATIC APIs
	///

	// 채널 코드 조회
	public static int GetChannel() {
		// Zero or a negative value counts as unset. The static field starts at 0, so the first
		// call takes the language server code and caches it.
		if (channel <= 0) {
			channel = LanguagePopup.GetChatServerCode();
		}
		return channel;
	}

	// 채널 코드 설정
	public static void SetChannel(int c) {
		channel = c;
		GamePrefs.SetInt(PrefId.CHAT_CHANNEL, channel);
		// The new channel is saved before CHAT_PULL_SIZE recent chats are requested for it.
		PullChat();
	}

	// 채팅 읽기 요청
	public static void PullChat() {
		Net.Instance.PullRecentChat(GetChannel(), CHAT_PULL_SIZE);
	}

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	public static void Open(Action<ChatPopup> callback) {
		PopupManager.Open<ChatPopup>(null, callback);
	}
}
