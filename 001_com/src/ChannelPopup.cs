/*
 * Popup where the player types a channel number. Every edit reparses the input and enables OK only
 * when ChannelTable has that channel, showing either a confirmation message or a range hint. The
 * hint is built from the first and last table rows. OK only closes the popup, so callers read
 * GetClickedButton and GetChannel in the Open callback.
 */
using System;
using valvanor.ngui;
using com.evlalix.network;

[UnityEngine.RequireComponent(typeof(UIWindow))]
public class ChannelPopup : PopupBase {
	public const string OK_BUTTON = "ok_btn";

	public UIInput input;
	public UILabel messageLabel;

	protected override void Init(UIWindow window) {
		window.AddCallback(OK_BUTTON, Close);
		this.input.onChange.Add(new EventDelegate(OnChange));
		// Input is capped at 60 characters.
		this.input.characterLimit = 60;
	}

	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void SetContentsLazy() {}

	protected override void GetContents(object seed, Action callback) {
		callback();
	}

	protected override void SetContents() {
		SetChannelMessage(input.label);
		// OK starts disabled and stays so until OnChange finds a valid channel.
		window.GetButton(OK_BUTTON).SetButtonActive(false);
	}

	protected override void PostClose() {}

	void SetChannelMessage(UILabel l) {
		// The range hint passes the channel of Rows[0] and of the last row, so the table needs at
		// least one row.
		l.SetMessage("5", Singleton<ChannelTable>.Instance.Rows[0].channel, Singleton<ChannelTable>.Instance.Rows.GetLast().channel);
	}

	public int GetChannel() {
		int val = 0;
		// Empty or unparsable text such as "12a" leaves val at 0, which OnChange then checks
		// against the table like any other number.
		Int32.TryParse(input.value, out val);
		return val;
	}

	void OnChange() {
		int val = GetChannel();
		bool ok = Singleton<ChannelTable>.Instance.GetChannel(val) != null;
		this.window.GetButton(OK_BUTTON).SetButtonActive(ok);
		if(ok) {
			this.messageLabel.SetMessage("3172");
		} else {
			SetChannelMessage(messageLabel);
		}
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	public static void Open(Action<ChannelPopup> callback=null) {
		PopupManager.Open<ChannelPopup>(null, callback);
	}

}
