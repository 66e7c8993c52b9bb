/*
 * Shows the newest notice in a blinking box for DURATION seconds. On "alert" or "chat_refresh",
 * Show() scans the channel chat for NOTICE entries newer than the stored NOTICE_TIME preference
 * and displays the latest one. The display overloads do nothing while the box is visible;
 * otherwise they re-arm a single timer that calls Hide and store a time in the preference. Hide
 * closes the box and makes the ChatLineView visible again.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.util;
using config.ex;
using com.evlalix.network;

public class NoticeView : MonoBehaviour {
	public const int RECENT_NOTICE_SEC = 3600;
	public const int DURATION = 15;

	public TutorialBlinkingBox notice;
	public UILabel message;
	private ChatLineView chatView;
	private string triggerId;
	private string sceneName;
	private TutorialActionTableInfo info;
	private valvanor.util.TimerControl timer;
	
	private void OnEnable() {
		EventComponent.RegisterListener("alert", new System.Action(Show));
		EventComponent.RegisterListener("chat_refresh", new System.Action(Show));
	}

	private void OnDisable() {
		EventComponent.DeregisterListener("alert", new System.Action(Show));
		EventComponent.DeregisterListener("chat_refresh", new System.Action(Show));
	}

	private void SetChatViewVisible(bool visible) {
		// The ChatLineView is looked up once and cached; if none is found, nothing is shown or
		// hidden.
		if(chatView == null) {
			chatView = FindObjectOfType<ChatLineView>();
		}
		if(chatView != null) {
			chatView.SetActiveEx(visible);
		}
	}


	/// <summary>
	/// 새로운 소식을 공지메시지로 표시함
	/// </summary>
	public void Show() {
		
		MsgChat noticeMessage = null;
		ChatHistory chatHistory = Net.Instance.GetChatHistory();
		IEnumerable<MsgChat> alllist = chatHistory.GetChannelChat();

		int lastNoticeTime = GamePrefs.GetInt(PrefId.NOTICE_TIME, 0);

		foreach (MsgChat n in alllist) {
			// 공지 체크 및 최근 갱신한것 보다 더 최신인것 체크 후 비교 후 최신것으로 바꿔준다.
			if (n.Type_chat == "NOTICE") {
				// A stored 0 counts as no notice seen, so any notice passes. The bound rises as
				// the loop goes: with 100 stored and notices at 90, 150 and 120, only 150 passes
				// and is shown.
				if (lastNoticeTime == 0 || lastNoticeTime < n.Created_at) {
					noticeMessage = n;
					lastNoticeTime = n.Created_at;
				}
			}
		}

		if (noticeMessage != null) {
			Show(noticeMessage);
		}
	}
	
	public void Show(MsgNotice n) {
		// Returning here lets the visible notice finish its full time instead of restarting the
		// timer.
		if(notice.IsVIsible()) {
			// escape to delay invisible
			return;
		}
		notice.Show(n.Sender_name + ": " + n.Body);

		// One timer is created on first use and re-armed with DURATION after that.
		if(timer == null) {
			timer = valvanor.util.TimerControl.CreateTimer(this.gameObject, Hide, DURATION);
		} else {
			timer.Set(DURATION, Hide);
		}
		timer.Begin();
		GamePrefs.SetInt(PrefId.NOTICE_TIME, n.Posted_ago);
	}

	/// <summary>
	/// 메시지를 출력함
	/// </summary>
	/// <param name="n">출력할 메시지</param>
	public void Show(MsgChat n) {
		if(notice.IsVIsible()) {
			// escape to delay invisible
			return;
		}

		// The NGUI color markup shows the line in yellow.
		string message = string.Format ("[ffff00]{0}[-]", n.From_user_id + ": " + n.Message);
		notice.Show(message);

		if(timer == null) {
			timer = valvanor.util.TimerControl.CreateTimer(this.gameObject, Hide, DURATION);
		} else {
			timer.Set(DURATION, Hide);
		}
		timer.Begin();
		// Storing Created_at keeps this notice from passing the newer-than check in a later scan.
		GamePrefs.SetInt(PrefId.NOTICE_TIME, n.Created_at);
	}

	/// <summary>
	/// 메시지를 출력하지 않음
	/// </summary>
	public void Hide() {
		notice.Hide();
		SetChatViewVisible(true);
	}
}
