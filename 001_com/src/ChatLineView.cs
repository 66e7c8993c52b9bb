/*
 * Shows the newest chat line in a compact strip and opens the full chat popup when tapped. On
 * enable it clears and hides both labels and listens for "chat_refresh", removing the listener on
 * disable. Each refresh takes the last channel or legion chat, chosen by ChatTab.lastviewtab. If
 * that text differs from what is shown, icon-only mode replaces the text in place, while full mode
 * moves the current line into oldMsg and plays the animation.
 */
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(Animation))]
public class ChatLineView : MonoBehaviour {
	public GameObject newTag;
	public UIButton openButton;
	public UILabel oldMsg;
	public UILabel newMsg;
	public GameObject bg;
	private Animation anim;

	public bool isIconOnly;

	private MsgChat oldLegionChat;

	private void OnEnable() {
		this.anim = GetComponent<Animation>();
		oldMsg.SetText(null);
		newMsg.SetText(null);
		oldMsg.SetActiveEx(false);
		newMsg.SetActiveEx(false);
		// The background shows from the start only in full mode; SetMessage turns it on when a
		// line arrives.
		bg.SetActiveEx(!isIconOnly);
		newTag.SetActiveEx(false);
		openButton.SetCallback(OpenPopup);
		this.oldLegionChat = Net.Instance.GetChatHistory().GetLastLegionChat();
		EventComponent.RegisterListener("chat_refresh", OnChatRefresh);
	}

	private void OnDisable() {
		EventComponent.DeregisterListener("chat_refresh", OnChatRefresh);
	}

	// 소식을 리프레쉬시키는 함수 
	private void OnChatRefresh(object o) {
		ChatHistory chatHistory = o as ChatHistory;
		// 최신 메시지 정렬한 마지막 메시지를 가져온다.

		MsgChat last;
		if (ChatTab.lastviewtab == 0) {
			last = chatHistory.GetLastChannelChat();
		} else {
			last = chatHistory.GetLastLegionChat();
		}

		// 새로운 메시지가 있음
		if (last != null && last.Message != this.newMsg.text) {
			if (isIconOnly) {
				// Icon-only updates are skipped while the popup is open, since OpenPopup disables
				// the button, and for messages sent by the local lord.
				if(openButton.isEnabled && last.From_user_id != Net.Instance.GetLord().Name)
				SetReport (last.Message, last);
			} else {
				string message = last.From_user_id + ": " + last.Message;

				// newMsg holds "sender: message" in full mode, so the comparison uses the prefixed
				// text.
				if(message != this.newMsg.text)
					SetMessage (message, last);
			}
		}
	}

	// 전투소식을 표기해주는 함수 
	public void SetReport(string message, MsgChat c) {
		if (c.IsBattleReport ()) {
			newMsg.SetText(Message.Get ("1297"), new object[]{c.Message});
		} else {
			newMsg.SetText(message);
		}
	}

	public void SetMessage(string message, MsgChat c) {
		oldMsg.SetActiveEx(true);
		newMsg.SetActiveEx(true);
		bg.SetActiveEx(true);
		// The current line is copied to oldMsg before being overwritten, so the animation has both
		// lines to show.
		oldMsg.SetText(newMsg.text);
		SetReport(message, c);
		anim.Play();
	}

	// 소식창을 열어주는 함수 
    public void OpenPopup() {
		// The button stays disabled until the popup's callback runs, which also pauses icon-only
		// updates.
		openButton.isEnabled = false;
		ChatPopup.Open(delegate(ChatPopup p) {
			openButton.isEnabled = true;
			this.oldLegionChat = Net.Instance.GetChatHistory().GetLastLegionChat();
		});
	}
}
