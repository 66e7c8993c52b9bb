/*
 * Draws one chat line in a lazily filled grid. InitData stores the MsgChat, and InitCell later
 * picks the text colour from a COLOR pair and a layout through typeSwitch: battle report, client
 * info, a "more" button, or normal. It then writes the speaker, the text and the elapsed time, and
 * re-anchors the cell. The "more" cell asks the enclosing LegionChatTab and the server for 20
 * earlier chats and refreshes that tab when they arrive. The play button loads a battle replay and
 * closes the enclosing popup.
 */
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;
using valvanor.scene;
using valvanor.log;

public class ChatCell : UILazyGridCell {
	public UILabel text;
	public UILabel time;
	public UILabel speaker;
	public UILabel level;
	public UIButton playButton;
	public ObjSwitch typeSwitch;
	public GameObject leader_icon;
	public UIButton btn_bg;
	private MsgChat chat;

	/// <summary>
	/// True when the cell was given no chat; InitCell then skips drawing.
	/// </summary>
	private bool invalid;
	protected override void InitData(object val) {
		this.invalid = !(val is MsgChat);
		this.chat = val as MsgChat;
	}

	protected override void InitCell() {
		if(this.invalid)
			return;
		if(this.chat.Is_leader) {
			this.leader_icon.SetActiveEx(true);
		}else {
			this.leader_icon.SetActiveEx(false);
		}
		text.pivot = UIWidget.Pivot.TopLeft;
		if(btn_bg != null)btn_bg.enabled = false;
		// White is the default; if several COLOR pairs exist, the last one wins.
		string text_color = "FFFFFF";
		string msg = chat.Message;
		if(chat.Pairs.IsNotEmpty()) {
			chat.Pairs.ForEach (p=> {
				if(p.Key == "COLOR") {
					text_color = p.Value;
				}
			});
		}
		if(chat.IsBattleReport()) {
			this.typeSwitch.Set(ChatCellType.BattleReport);
			msg = Message.Get ("1297", chat.Message);
			SetSpeaker(chat);
		} else 
		if(chat.Type_chat == ChatHistory.CLIENT_INFO_MESSAGE) {
			this.typeSwitch.Set(ChatCellType.ClientInfo);
		}else 
		if (chat.Type_chat == ChatCellType.More.ToString ()) {
			msg = Message.Get ("1646");
			text.pivot = UIWidget.Pivot.Center;
			// The background button is disabled at the start of every draw and enabled only here,
			// so a recycled cell stops acting as a "more" button.
			btn_bg.enabled = true;
			this.btn_bg.SetCallback (OnMore);
			this.typeSwitch.Set(ChatCellType.ClientInfo);
		}
		else {
			this.typeSwitch.Set(ChatCellType.Normal);
		}
		// Info messages carry an empty sender and so get no speaker; battle reports have already
		// set it above.
		if(chat.From_user_id.IsNotEmpty()) {
			SetSpeaker(chat);
		}
		this.text.SetText("[{0}]{1}[-]", text_color, msg);
		// Clamped at zero so a timestamp ahead of local time shows no elapsed time.
		int passedSec = Mathf.Max(LocalTime.LocalTimeToTimePassed(chat.Created_at), 0);
		this.time.SetSimpleTimeAgo(new System.TimeSpan(0, 0, passedSec));
		this.playButton.SetCallback(OnReplay);
		this.bound.UpdateAnchors();
	}

	void SetSpeaker(MsgChat chat) {
		// The player's own name is green and everyone else's is yellow.
		var charColor = chat.From_user_id == Net.Instance.GetLord().Name ? "63ff25" : "ffe44e";
		this.speaker.SetText("[{0}]{1}[-]", charColor, chat.From_user_id);
	}

	void OnMore() {
		// The callback is cleared first so repeated taps cannot send several requests while the
		// pull is pending.
		this.btn_bg.SetCallback (null);
		GetComponentInParent<LegionChatTab> ().OnMore ();
		Net.Instance.PullPrevChat(20, (ChatHistory res) => {
			text.pivot = UIWidget.Pivot.Left;
			this.GetComponentInParent<LegionChatTab>().ChatUpdate ();
		});
	}

	void OnReplay() {
		Net.Instance.GetBattleReplay(chat.GetData(ChatDataType.BATTLE_REPORT), (MsgBattleReport report) => {
			BattleScene.Load(string.Empty, report);
			this.GetComponentInParent<PopupBase>().Close();
		});
	}
	
	public enum ChatCellType {
		Normal, BattleReport, ClientInfo, More
	}
}
