/*
 * Shows one guild friend with info, send and remove buttons, switching between the send button and
 * a cooldown timer based on the friend's exchange expiry. FriendCellData comes either from a
 * server friend record, which carries that expiry, or from a member alone, which keeps the default
 * of -1.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class FriendCellData {
    public MsgLegionMember member;
	public QUARIZA.Friend social;
    public int exchangeExpiresIn=-1;

    public FriendCellData(MsgFriend f,QUARIZA.Friend s) {
        member = f.Member;
		this.social = s;
        exchangeExpiresIn = f.Exchange_expires_in;
    }
	
	public FriendCellData(MsgLegionMember m,QUARIZA.Friend s) {
		this.member = m;
		this.social = s;
	}
}

public class FriendCell : UIGridCell {
    public FriendView friendView;
    public TimerBar cooltime;
    public UILabel lpText;
    public ObjSwitch buttonSwitch;
    public UIButton infoButton;
    public UIButton sendButton;
    public UIButton removeButton;

    MsgLegionMember member;
	TimerData progress;

    protected override void InitCell(object val) {
        FriendCellData data = val as FriendCellData;
        member = data.member;
        friendView.Init(new FriendViewData(member,data.social));
        // Clears any previous timer and completion callback before the new state is applied.
        cooltime.Init(null, null);
        cooltime.SetCompleteCallback (null);
        RefreshLp(1);
        
        progress = new TimerData(data.exchangeExpiresIn);
        // The switch shows the send side only when the cooldown is over. Otherwise the timer runs
        // and flips the switch back when it completes.
        buttonSwitch.Set(progress.IsOver());
        if (!progress.IsOver()) {
            cooltime.Init(progress);
            cooltime.SetCompleteCallback(delegate {
                buttonSwitch.Set(progress.IsOver());
                RefreshLp(1);
            });
        }
        UIButtonEx.SetCallback(infoButton, OnInfoButton);
		UIButtonEx.SetCallback(sendButton, OnSend);
		UIButtonEx.SetCallback(removeButton, OnRemove);
    }

    void RefreshLp(int exchangeCount) {
        int gain=0;
        UILabelEx.SetText(lpText, "+{0}", gain); 
    }

    void OnInfoButton() {
        FriendInfoPopup.Open(member, FriendInfoPopup.INVITE_PROFILE.GUILD);
    }

    void OnSend() {
        // After a send, the cell switches to the timer, which restarts from the server's exchange
        // data. The message adds the points gained only when they are positive.
        Net.Instance.SendEnvoy(member.Id, res=> {
            buttonSwitch.Set(false);
            cooltime.Init(LocalTime.GetLPTimer(res.Exchanged_friend));
			string msg = Message.Get("FRIEND_SEND_POINT");
			if(res.Lp_gain >0 ) {
				msg += string.Format("{0} {1}", res.Lp_gain, Message.Get ("POINT_GET"));
			}
			TitleMessagePopup.OpenTitleMessagePopup (null, msg);
            RefreshLp(res.Exchange_count);
        },null); 
    }

    void OnRemove() {
        // The friend is removed only when OK is clicked, and the server's reply is ignored.
        ConfirmPopup.OpenMessage("FRIEND", "FRIEND_DEL_TEXT", "OK", delegate(ConfirmPopup p) {
            if(p.GetClickedButton()=="ok_button") {
                Net.Instance.RemoveFriend(member.Id, delegate(MsgFriendBreakResponse res) {
                }, null);
          }
        });
    }
}
