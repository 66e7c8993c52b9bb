/*
 * Runs the channel chat tab: a drop-down lists a global entry followed by every ChannelTable row,
 * and the chat list shows the channel history newest first. Init hands OnChannelChange to the
 * drop-down. Each ChannelChatCell forwards a tap to its DropDown container, and a chosen entry
 * reaches ChatPopup.SetChannel. Sent text goes to whatever channel ChatPopup.GetChannel reports at
 * that moment.
 */
using System.Collections.Generic;
using valvanor.collection;
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;

public class ChannelChatCell : UIGridCell {
	public UIButton button;
	public TexLoader image;
	public UILabel langName;
	private DropDownCellData data;
	protected override void InitCell(object val) {
		this.data = val as DropDownCellData;
		// Expects val to be a DropDownCellData whose data is a ChannelInfo, which is how
		// ChannelChatTab.Init builds every entry.
		Set(this.data.data as ChannelInfo);
		this.button.SetCallback(OnSelectItem);
	}
	public void Set(ChannelInfo l) {
		this.image.SetLanguageIcon(l.flagPath);
		this.langName.SetText(l.name);
	}
	public void Set(string l) {
		this.langName.SetText("{0} {1}", Message.Get("1977"), l);
	}
	void OnSelectItem() {
		SetSelected(true);
		this.GetContainer<DropDown>().OnSelectItem(data);
	}
}

public class ChannelChatTab : ChatTab {
	public DropDown channelDropDown;

	protected override void Init() {
		var global = new ChannelInfo();
		// The global entry uses channel 1 and is inserted at index 0, so it heads the list before
		// the table rows.
		global.channel = 1;
		global.name = Message.Get("8187");
		var ChannelMenus = Singleton<ChannelTable>.Instance.Rows.ConvertAll<ChannelInfo, DropDownCellData>(l=>new DropDownCellData(l.name, l));
		ChannelMenus.Insert(0, new DropDownCellData(Message.Get("8187"), global));
		// The preselected index is the entry whose channel equals ChatPopup.GetChannel(); that
		// call may first fill in the language-based default.
		this.channelDropDown.Init(null, ChannelMenus.FindIndex(m => (m.data as ChannelInfo).channel == ChatPopup.GetChannel()), ChannelMenus, OnChannelChange);
	}

	protected override void OnDragfinished() {}

	protected override IEnumerable<MsgChat> GetChatList() {
		return Reverse(chatHistory.GetChannelChat());
	}

	/// <summary>
	/// A Stack built from a sequence pushes the items in order and enumerates them from the top, so
	/// [a, b, c] yields c, b, a; appended channel chats therefore appear newest first.
	/// </summary>
	IEnumerable<T> Reverse<T>(IEnumerable<T> input) {
		return new Stack<T>(input);
	}

	protected override void SetContents() {
		base.SetContents();
	}

	protected override void SendText(string text) {
		Net.Instance.PushChannelChat(ChatPopup.GetChannel(), text);
	}

	protected override void SetLastView() {
		// Records this tab as tab 0, which ChatPopup reopens through ChatTab.lastviewtab.
		lastviewtab = 0;
	}

	void OpenDropDown() {
		// The channel changes only when the popup closed through OK; GetChannel parses the number
		// the player typed.
		ChannelPopup.Open(p=>{
			if(p.GetClickedButton() == ChannelPopup.OK_BUTTON) {
				ChatPopup.SetChannel(p.GetChannel());
			}
		});
	}
	void OnChannelChange(DropDownCellData o) {
		var channel = o.data as ChannelInfo;
		ChatPopup.SetChannel(channel.channel);
	}
}
