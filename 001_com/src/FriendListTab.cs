/*
 * Loads the player's friend list from the server and shows one cell per friend, pairing each
 * friend with a social profile taken from the parent FriendPopup. GetContents fills the friend
 * lists and SetContents draws from them, so SetContents needs data already stored by GetContents,
 * OnEvent or OnSendAll. A "friend.changed" event or a send-all reply replaces the lists and
 * redraws the tab. The send-all button is enabled only when at least one friend's LP timer has run
 * out.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;
using valvanor.ngui;

public class FriendListTab : UITab
{
    public GameObject recommendEmptyObj;
    public GameObject scrollView;
    public UILabel friendDesc;
    public UILabel friendCount;
    public UIGridLayout friendGrid;
    public GameObject emptyObj;
    public HeroSkeletonView skel; 

    // Button
    public UIButton sendAllBtn;

    // Data
    List<MsgSocialFriend> facebookIds;
    List<MsgFriend> friends;
    List<string> socialIds;
    List<QUARIZA.Friend> socialList;

    protected override void Init()
    {
        UIButtonEx.SetCallback(sendAllBtn, OnSendAll);
        RegisterEvent("friend.changed", this.OnEvent);
    }
    protected override void PreOpen() { }

    /// <summary>
    /// The social list and ids are read from the FriendPopup container, which fills them before its
    /// tabs load. The friend list request here passes null instead of social ids.
    /// </summary>
    protected override void GetContents(object seed, Action callback)
    {
        var popup = GetContainer<FriendPopup>();
        this.socialList = popup.SocialList;
        this.socialIds = popup.SocialIds;
        Net.Instance.GetFriendList(null, r =>
        {
            this.facebookIds = r.Social_friends;

            this.friends = r.Friends;

            ActionEx.Call(callback);
        });
    }
    protected override void SetContents()
    {
        // 상단 설명
        int limit = Net.Instance.GetSetting().Friend_setting.Friend_max;
        friendDesc.SetText(Message.Get("FRIEND_DESC_BASE", limit));

        // 친구 리스트
        friendCount.SetText("{0}/{1}", friends.Count, limit);
        if (friends.Count > 0)
        {
            // Friends are matched to social records by Member.Id against Lord_id; a friend with a
            // null Member never matches. Without a match, or without a social list, the cell keeps
            // an empty new profile.
            List<FriendCellData> model = this.friends.ConvertAll(friend =>
            {
                MsgSocialFriend Facebook = this.facebookIds.FindEx(f => (friend.Member != null && f.Lord_id == friend.Member.Id));
                QUARIZA.Friend _socialInfo = new QUARIZA.Friend();
                if (Facebook != null && this.socialList != null)
                {
                    _socialInfo = this.socialList.Find(f => f.id == Facebook.Social_id);
                }
                return new FriendCellData(friend, _socialInfo);
            });
            this.friendGrid.SetModel(this, model);

            this.scrollView.SetActiveEx(true);
            this.emptyObj.SetActiveEx(false);
            skel.SetActiveEx(false);
        }
        else
        {
            this.scrollView.SetActiveEx(false);
            this.emptyObj.SetActiveEx(true);
            skel.SetActiveEx(true);
        }

        // 일괄 포인트 전송 가능 여부에 따라 버튼 활성화
        bool hasEnvoy = this.friends.Exists(f => LocalTime.GetLPTimer(f).IsOver());
        sendAllBtn.SetButtonActive(hasEnvoy);
    }
    protected override void PostClose() { }

    void OnEvent(object data)
    {
        // Only the two friend lists are replaced; the social profiles from the popup stay as they
        // were.
        var res = data as MsgFriendList2Response;
        this.facebookIds = res.Social_friends;
        this.friends = res.Friends;
        SetContents();
    }

    void OnSendAll()
    {
        // The base message gets the gained amount appended only when Lp_gain is above zero; with
        // 30 it reads as the message, then "30", then the point label. Only the friends list is
        // refreshed from the reply.
        Net.Instance.ExchangeAllEnvoy(res =>
        {
            string message = Message.Get("FRIEND_SEND_POINT");
            if (res.Lp_gain > 0)
            {
                message = string.Format("{0}{1} {2}", message, res.Lp_gain, Message.Get("POINT_GET"));
            }
            TitleMessagePopup.OpenTitleMessagePopup(null, message, null);

            this.friends = res.Friends;
            SetContents();
        });
    }
}
