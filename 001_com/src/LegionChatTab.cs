/*
 * Legion chat tab built on ChatTab. GetChatList copies the legion history, reverses it and appends
 * a "More" placeholder row. Legion battle messages are dropped unless the battleMsg toggle is on.
 * chatHistory.isMore marks that older history is in view, and while it is set SetContents skips
 * automatic refreshes. A pull past the RefreshRotate threshold clears the flag, pulls chat and
 * rebuilds the list. Sending a message or closing the tab resets the legion chat and clears the
 * flag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using com.evlalix.network;

/// <summary>
/// 부녀회 탭을 담당하는 스크립트
/// </summary>
public class LegionChatTab : ChatTab {
	public UIButton battleMsg;
	public LegionEmblem legion_flag;
	public UILabel legion_name;

	private UIToggle toggle;

	protected override void Init() {
		toggle = battleMsg.GetComponentInChildrenEx <UIToggle>();
		// Each press flips the toggle and rebuilds the list at once, with or without battle
		// messages.
		battleMsg.SetCallback(() => {
			toggle.value = !toggle.value;

			ScrollToLast();
			SetHistory(GetChatList());
		});
	}

	protected override void GetContents (object seed, Action callback)
	{
		base.GetContents (seed, callback);
	}

	protected override void SetContents ()
	{
		// 소식을 리프레쉬시키는 함수 
		if (!this.chatHistory.isMore) {
			base.SetContents ();
		}
	}

	protected override void PostClose ()
	{
		base.PostClose ();
		// 소식창을 열때 refresh를 한 상태로 나오기 때문에 리셋시켜준다.
		if (chatHistory != null && chatHistory.isMore) {
			chatHistory.isMore = false;
			chatHistory.ResetLegionChat ();
		}
	}

	protected override void OnDragfinished ()
	{
		if (chatHistory != null && this.chatHistory.isMore) {
			if (this.refresh.ShouldUpdate()) {
				this.chatHistory.isMore = false;
				ChatPopup.PullChat ();
				this.refresh.gameObject.SetActiveEx(false);
				ForceUpdate ();
			}
		}
	}

	protected override IEnumerable<MsgChat> GetChatList() {
		// 내가 부녀회에 갖고 있는 소식에서 필터 조건에 맞는 것만 취한다.
		List<MsgChat> userlist = new List<MsgChat> (chatHistory.GetLegionChat ());
		userlist.Reverse ();

		// More 처리 MsgChat
		if (userlist.IsNotEmpty ()) {
			// Only the placeholder's type is set. It is added only when at least one message
			// exists, so an empty history gives an empty list.
			MsgChat forMore = new MsgChat ();
			forMore.Type_chat = ChatCell.ChatCellType.More.ToString ();
			userlist.Add (forMore);
		}

		if (toggle.value) {
			return userlist;
		} else {
			
			// 전체 항목 필터 조건
			List<MsgChat> allList = new List<MsgChat> ();
			foreach (MsgChat m in userlist) {
				if (!m.IsLegionBattle ()) {
					allList.Add (m);
				}
			}
			return allList;
		}
	}

	private IEnumerable<T> Reverse<T>(IEnumerable<T> input) {
		return new Stack<T>(input);
	}

	protected override void SendText (string text)
	{
		// more 처리가 상호간에 맞지 않으므로.
		if (this.chatHistory.isMore) {
			this.chatHistory.ResetLegionChat ();
			this.chatHistory.isMore = false;
		}
		Net.Instance.PushLegionChat(text, ChatPopup.CHAT_PULL_SIZE);
	}

	protected override void SetLastView ()
	{
		// 1 makes ChatLineView follow the legion chat; 0 is the channel chat.
		lastviewtab = 1;
	}

	private bool MessageFilter(System.Object o) {
		MsgChat c = o as MsgChat;
		//toggle.value true : 전체보기 , false : 전투메세지 보기안함

		return toggle == null || toggle.value || c.GetData (ChatDataType.LEGION_BATTLE).IsEmpty();
	}

	public void ChatUpdate()
	{
		this.SetHistory (GetChatList());
		// The list is shown first. Setting isMore and showing the pull icon then stops automatic
		// refreshes until the user pulls.
		chatHistory.isMore = true;
		this.refresh.gameObject.SetActiveEx(true);
	}

	public void OnMore() {
		chatHistory.isMore = true;
	}
}
