/*
 * ChatHistory keeps a legion buffer and a channel buffer, each of 100 chats, filled from server
 * responses. Legion timeline responses move a head and a tail cursor. History pulls prepend older
 * chats and replace head. Recent pulls and posts append and replace tail, but recent timeline data
 * is ignored while isMore is set. The newLegionChat flag is raised by new legion data and cleared
 * when GetLegionChat is read. ChatLegionCell formats a single chat with its local time.
 */
using System.Collections.Generic;
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;
using System.Collections.Generic;

public class ChatHistory {
	public const int CHAT_SIZE = 100;
	public const string CLIENT_INFO_MESSAGE = "client_info_message";
	public int timeBoxLeft;
	/// <summary>
	/// Capacity 100 each, the same as CHAT_SIZE.
	/// </summary>
	valvanor.collection.FixedSizeList<MsgChat> legion = new valvanor.collection.FixedSizeList<MsgChat>(100);
	valvanor.collection.FixedSizeList<MsgChat> channel = new valvanor.collection.FixedSizeList<MsgChat>(100);
	public string head = string.Empty;
	public string tail = string.Empty;
	private bool newLegionChat;

	public bool isMore = false;

	internal void Set(MsgChatTlhistoryResponse res) {
		// A response is dropped if either cursor matches the stored one, so a repeated page is not
		// prepended twice; two empty tails also count as a match.
		if(object.Equals(head, res.Head) || object.Equals(tail, res.Tail))
			return;
		this.SetHead(res.Head);
		// An older page always replaces head, while tail is set only if none is stored yet.
		this.SetTailWhenEmpty(res.Tail);
		legion.AddFirstEx(res.Payloads);
		this.newLegionChat |= res.Payloads.IsNotEmpty();
	}

	internal void Set(MsgChatRecentResponse res) {
		this.timeBoxLeft = res.Time_box_remain;
		// Timeline payloads raise the flag only when the channel buffer already holds chats.
		this.newLegionChat |= channel.IsNotEmpty() && res.Timeline_payloads.IsNotEmpty();
		// While isMore is set, recent timeline payloads neither enter the legion buffer nor move
		// the cursors; channel payloads are still appended.
		if(res.Timeline_payloads.IsNotEmpty() && !this.isMore) {
			this.SetHeadWhenEmpty(res.Timeline_head);
			this.SetTail(res.Timeline_tail);
			legion.AddLastEx(res.Timeline_payloads);
		}
		if(res.Channel_payloads.IsNotEmpty()) {
			channel.AddLastEx(res.Channel_payloads);
		}
	}

	internal void Set(MsgChatTlpostResponse res) {
		this.SetHeadWhenEmpty(res.Head);
		this.SetTail(res.Tail);
		if(res.Payloads != null)
			legion.AddLastEx(res.Payloads);
	}

	internal void Set(MsgChatChpostResponse res) {
		channel.AddLastEx(res.Payloads);
	}

	void SetHead(string head) {
		// Null becomes an empty string, so the cursor comparisons and IsNullOrEmpty checks always
		// see a string.
		this.head = head == null ? string.Empty : head;
	}
	void SetTail(string tail) {
		this.tail = tail == null ? string.Empty : tail;
	}
	void SetHeadWhenEmpty(string head) {
		if (string.IsNullOrEmpty (this.head) && !string.IsNullOrEmpty (head)) {
			this.head = head;
		}
	}
	void SetTailWhenEmpty(string tail) {
		if (string.IsNullOrEmpty (this.tail) && !string.IsNullOrEmpty (tail)) {
			this.tail = tail;
		}
	}

	public IEnumerable<MsgChat> GetLegionChat() {
		// Reading clears the flag, so HasNewLegionChat stays true only until the next
		// GetLegionChat call.
		this.newLegionChat = false;
		return legion;
	}

	public IEnumerable<MsgChat> GetChannelChat() {
		return channel;
	}

	public MsgChat GetLastChannelChat() {
		// Returns null on an empty buffer instead of reading Last.
		if(channel.IsNotEmpty()) {
			return channel.Last.Value;
		} else {
			return null;
		}
	}

	public MsgChat GetLastLegionChat() {
		if(legion.IsNotEmpty()) {
			return legion.Last.Value;
		} else {
			return null;
		}
	}

	public bool HasNewLegionChat() {
		return newLegionChat;
	}

	public void AddInfoMessage(string text) {
		var chat = new MsgChat();
		chat.Message = text;
		chat.From_user_id = string.Empty;
		chat.Card_id = string.Empty;
		chat.Created_at = 0;
		// This type makes ChatCell use the client-info layout, and the empty sender leaves it
		// without a speaker.
		chat.Type_chat = CLIENT_INFO_MESSAGE;
		this.channel.AddLast(chat);
	}

	public void ResetLegionChat() {
		this.legion.Clear ();
		// Clearing the cursors lets the next history response pass the duplicate check in Set.
		this.head = string.Empty;
		this.tail = string.Empty;
	}
}

public class ChatLegionCell : UIGridCell {
	public UILabel messageLabel;
	public UILabel time;
	public UIButton replayButton;

	protected override void InitCell(object val) {
		var chat = val as MsgChat;
		this.time.SetText(LocalTime.LocalTimeToRealTime(chat.Created_at).ToShortTimeString());
		// Uses time.text, which is set just above, so the order of these two calls matters.
		this.messageLabel.SetText("{0} {1} {2}", chat.From_user_id, chat.Message, time.text);
		EventDelegate.Set(replayButton.onClick, OnReplay);
	}
	void OnReplay() {
	}
}

public class ChatLegionCellData {
	public string message;
	public int messageTime;
}
