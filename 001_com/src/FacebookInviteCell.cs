/*
 * Displays one invitable Facebook friend with name, picture and an invite button gated by a
 * cooldown timer, and sends the invite. FacebookInviteCellData pairs the server's invite record,
 * which may be null for a friend never invited, with the platform friend profile. After the player
 * confirms, SendInviteMessage sends the invite through the social platform and reports the
 * recipient to the server to claim rewards. It then restarts the timer from the server's new
 * expiry and pushes the updated reward info to the containing FacebookInviteTab.
 */
using UnityEngine;
using valvanor.ngui;
using System.Collections.Generic;

using LitJson;
using com.evlalix.network;

public class FacebookInviteCellData{
    /// <summary>
    /// Server invite record for this friend; null when the server has no record for the friend's
    /// social id.
    /// </summary>
    public MsgSocialFriend  socialFriend;
    /// <summary>
    /// Platform profile supplying the name, picture, id and whether the friend accepts messages.
    /// </summary>
    public QUARIZA.Friend       dpFriend;

    public FacebookInviteCellData(MsgSocialFriend  sf,QUARIZA.Friend df){
        socialFriend=sf;
        dpFriend   =df;
    }
}

public class FacebookInviteCell : UILazyGridCell {
    public UIButton inviteBtn;
    public TexLoader rwdIcon;
    public TexLoader thumbLoader;
    public UILabel SocialName;
    public TimerBar inviteTimer;
    public UILabel buttonLabel;

    MsgSocialFriend socialFriend;
    QUARIZA.Friend      dpFriend;

    /// <summary>
    /// Only stores the data; InitCell reads these fields afterwards.
    /// </summary>
    protected override void InitData(object val) {
        FacebookInviteCellData data = val as FacebookInviteCellData;
        socialFriend = data.socialFriend;
        dpFriend     = data.dpFriend;
    }

    protected override void InitCell() {
        MsgSetting setting = Net.Instance.GetSetting();
        TexLoaderEx.SetRewardIcon(rwdIcon, string.Empty);

        UILabelEx.SetText(SocialName, dpFriend.name);

        // Loads the profile picture through the web cache with a 20000 timeout argument, and falls
        // back to the default thumbnail when no texture arrives.
        asset.ex.WebCache.Cache.GetTexture(dpFriend.picture, delegate(Texture tex) {
            if(tex==null)
            {
                TexLoaderEx.SetDefaultThumb(thumbLoader);
                return;
            }
            tex.filterMode = FilterMode.Point;
            thumbLoader.Target.mainTexture = tex;
        }, 20000);


        // The timer's label text depends on whether the friend accepts messages.
        string timerMessage = Message.Get(dpFriend.isAllowedMsg?"5786":"5889");

        // A friend without an invite record gets an expiry of -1.
        TimerData timer = new TimerData(socialFriend == null ? -1 : socialFriend.Invite_expires_in);

        var message=dpFriend.isAllowedMsg;

        inviteTimer.Init(timer, timerMessage);
        // When the cooldown ends, the button is enabled only if the friend accepts messages.
        inviteTimer.SetCompleteCallback(delegate{

            UIButtonEx.SetButtonActive(inviteBtn,message, true);
        });
         
        UIButtonEx.SetCallback(inviteBtn, OnInviteButton);
        // The button starts enabled only when messaging is allowed and the cooldown is already
        // over.
        UIButtonEx.SetButtonActive(inviteBtn, message && timer.IsOver(), true);
        
    }

    void OnInviteButton() {

        // Asks for confirmation first; the invite is sent only on OK.
        ConfirmPopup.OpenRaw (Message.Get ("WARNING"),
                              Message.Get ("6143",dpFriend.name),
                              Message.Get ("OK"),
                              delegate(ConfirmPopup p) {
            if (p.IsOk ()) {
                SendInviteMessage ();
            } 
        }
        );
    }
	
    void SendInviteMessage(){
        string socialType   = QUARIZAEx.GetSocialType();
        // The message template id comes from server settings, and its invitation event id
        // parameter is sent empty.
        string msgId        = Net.Instance.GetSetting().Social_msg_id_invite_friend;
        Dictionary<string, string> msgParams = new Dictionary<string, string>{
            { "${invitation_event_id}", string.Empty},
        };

        int count=1;

        if(count <= 0) {
            PopupManager.OpenNow<MessagePopup>(new MessagePopupData(Message.Get("WARNING"),Message.Get("6140"),Message.Get("OK"),NGUIText.Alignment.Center));
        } else {
            NetSyncBlocker.ShowDP(this);
            // The blocker stays up until the platform answers the invite request.
            QUARIZA.Core.SocialInviteMessageRequest(socialType, Message.Get("7978"), dpFriend.id, msgId, msgParams, new QUARIZA.Callback(delegate(QUARIZA.Result result) {
                NetSyncBlocker.Hide(this);

                // On failure the raw status name is shown and the button is re-enabled for another
                // try.
                if(!result.IsSuccess()) {
                    string msg=result.status.ToString();
                    MessagePopup.OpenMessage("WARNING", msg, "OK");
                    UIButtonEx.SetButtonActive(inviteBtn, true,true);
                    return;
                }

                JsonData data=JsonMapper.ToObject(result.data);
                string social_id=string.Empty;
                // The recipient's social id is read from the "to" field of the result JSON.
                social_id=data["to"].ToString();

                // Parallel single-item lists: the recipient's social id and the profile id sent as
                // its token.
                List<string> socialIds   =new List<string>();
                List<string> socialTokens=new List<string>();
                socialIds.Add(social_id);
                socialTokens.Add(dpFriend.id);
                Net.Instance.GetSocialReward(socialIds,socialTokens, delegate(MsgAuthInviterewardResponse res) {
                    // The server returns the updated invite list. The recipient's record supplies
                    // the new cooldown, and -1 is used if it is missing.
                    MsgSocialFriend sf=res.Invited_friends.Find(f=>f.Social_id.EqualsEx(social_id));
                    if(sf==null)
                        Debug.LogError("sf is null");
                    TimerData timer = new TimerData(sf==null?-1:sf.Invite_expires_in);
                    inviteTimer.Init(timer, Message.Get("5786"));
                    inviteTimer.SetCompleteCallback(delegate{UIButtonEx.SetButtonActive(inviteBtn, true,true);});
                    // The button stays disabled until the new cooldown completes.
                    UIButtonEx.SetButtonActive(inviteBtn, false,true);
                    this.GetContainer<FacebookInviteTab>().RefreshRewardInfo(res);
                }, null);
                // Logged as soon as the reward request is issued, without waiting for its reply.
                DortelixLogBridge.SendActionLog("friend", "invite",  dpFriend.id, string.Empty, 0);
            }
            ));
        }
    }
}
