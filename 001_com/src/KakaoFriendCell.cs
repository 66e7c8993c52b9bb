/*
 * Shows one friend entry in a grid from a KakaoFriendCellData and connects its buttons to friend
 * actions. InitCell copies the guild member, social friend and friend records out of the data,
 * chooses between a running exchange timer and visible send buttons based on the record and the
 * tab holding the cell, then fills labels, thumbnails and button states. The gift, follow and info
 * handlers call Net or QUARIZA.Core, and SendGift writes the result back into member and
 * socialFriend, which GetLordId reads later. SetLordInfo is the other entry point, used for the
 * player's own row, and fills the cell from account info and the current lord instead of cell
 * data.
 */
using System;
using QUARIZA;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using asset.ex;
using asset;
using com.evlalix.network;


public class KakaoFriendCell : UIGridCell
{
    public HeroThumbnail heroThumb;
    public TexLoader socialThumb;
    public GameObject invitedMark;
    public UIButton infoBtn;
    public UIButton deleteBtn;
    public UIButton sendLPBtn;
    public UIButton sendAPBtn;
    public UIButton friendBtn;
    public UILabel kakaoName;
    public UILabel ranking;
    public UILabel lordName;
    public UILabel lordLevel;
    public UILabel lordBounty;
    public TimerBar exchangeTimer;
    /// <summary>
    /// Set by InitCell; SendGift later replaces member and updates socialFriend's expiry in place.
    /// </summary>
    MsgSocialFriend socialFriend;
    MsgLegionMember member;
    QUARIZA.Friend friend;
    KakaoFriendCellData data;

    protected override void InitCell(object val)
    {
        // InitCell expects val to be a KakaoFriendCellData, and its records stay the cell's state
        // for the button handlers.
        data = val as KakaoFriendCellData;
        member = data.legionMember;
        friend = data.friend;
        socialFriend = data.socialFriend;
        invitedMark.SetActiveEx(false);

        var container = GetContainer<UITab>();


        // A social friend counts only inside KakaoFriendTab and a game friend only inside
        // GameFriendTab; any other case calls SetSendButton(false), which hides both send buttons
        // and shows the timer object without initialising it.
        if(socialFriend != null && container is KakaoFriendTab)
        {
            // 소셜 친구
            if(socialFriend.__isset.exchange_expires_in && !new TimerData(socialFriend.Exchange_expires_in).IsOver())
            {
                SetActiveTimer(socialFriend.Exchange_expires_in);
            }
            else
            {
                ExchangeExpiredCallback();
            }
        }
        else if(data.gameFriend != null && container is GameFriendTab)
        {
            // 게임 내 친구
            if(data.gameFriend.__isset.exchange_expires_in && !new TimerData(data.gameFriend.Exchange_expires_in).IsOver())
            {
                SetActiveTimer(data.gameFriend.Exchange_expires_in);
            }
            else
            {
                ExchangeExpiredCallback();
            }
        }
        else
        {
            // Unknown 상태의 길드원일 경우 LP, AP 선물버튼 비활성화
            SetSendButton(false);
        }

        // Rank 0, which is also used when there is no social friend, leaves the label empty; rank
        // 3 shows "3".
        int rank = socialFriend != null ? socialFriend.Rank : 0;
        ranking.SetText(rank == 0 ? string.Empty : rank.ToString());
        // Each surrogate character in the social name is replaced by one space before display.
        kakaoName.SetText(RemoveSurrogatePairs(data.GetKakaoName(), " "));
        lordName.SetText(data.GetName());
        lordLevel.SetText(data.GetLevel());
        // A fame of -1 clears the label instead of printing "-1".
        int bounty = data.GetFame();
        if(bounty != -1)
            lordBounty.SetText(bounty.ToString());
        else
            lordBounty.SetText(null);

        // A guild member without a social id shows its lead hero and no social picture; every
        // other entry loads the social picture from the web cache, using the default thumbnail
        // when no texture comes back, and clears the hero thumbnail.
        if(member != null && StringEx.IsEmpty(friend.id))
        {
            heroThumb.SetLeadHero(member.Head_hero);
            socialThumb.Clear();
        }
        else
        {
            WebCache.Cache.GetTexture(friend.picture, (t)=>{
                if(t == null)
                    TexLoaderEx.SetDefaultThumb(socialThumb);
                else
                {
                    t.filterMode = FilterMode.Point;
                    socialThumb.Target.mainTexture = t;
                }
            }
            , 20000);
            heroThumb.Clear();
        }
        // Handlers are rebound on every InitCell, so a reused cell acts on its current data.
        SetButtonCallback(infoBtn, OnInfoButton);
        SetButtonCallback(deleteBtn, OnDeleteButton);
        SetButtonCallback(sendAPBtn, OnSocialGiftButton);
        SetButtonCallback(sendLPBtn, OnGameGiftButton);
        SetButtonCallback(friendBtn, OnFollowButton);
        // The social gift is enabled only for an entry that has a social id, allows messages and
        // is not the player's own row.
        bool gift = StringEx.IsNotEmpty(friend.id) ? friend.isAllowedMsg && !data.me : false;
        sendAPBtn.SetButtonActive(gift);
        // Follow is offered only to other players who are not yet game friends; delete and game
        // gift are turned off on the own row.
        friendBtn.SetButtonActive(data.me ? false : data.gameFriend == null);
        deleteBtn.SetButtonActive(!data.me);
        sendLPBtn.SetButtonActive(!data.me);
    }

    /// <summary>
    /// Unity's bool conversion skips buttons that are not assigned.
    /// </summary>
    void SetButtonCallback(UIButton btn, EventDelegate.Callback callback)
    {
        if(btn) btn.SetCallback(callback);
    }

    /// <summary>
    /// Requests lord info for one id, the guild member's id if present and otherwise the social
    /// friend's lord id, then opens FriendInfoPopup with the first result.
    /// </summary>
    void OnInfoButton()
    {
        if(member != null)
        {
            var memberIdList = new List<string>();
            memberIdList.Add(member.Id);
            Net.Instance.GetLordInfo(memberIdList, (res)=>{
                FriendInfoPopup.Open(new FriendInfoPopupData(res.GetFirst(), FriendInfoPopup.INVITE_PROFILE.GUILD, friend));
            });
        }
        else
        {
            var idList = new List<string>();
            idList.Add(socialFriend.Lord_id);
            Net.Instance.GetLordInfo(idList, (res)=>{
                FriendInfoPopup.Open(new FriendInfoPopupData(res.GetFirst(), FriendInfoPopup.INVITE_PROFILE.GUILD, friend));
            });
        }
    }

    void OnDeleteButton()
    {
        var container = GetContainer<GameFriendTab>();
        container.OnFriendDeleteButton(this);
    }

    /// <summary>
    /// After the player confirms, a social game message is sent to the friend, and SendGift runs
    /// only when the response status is 0.
    /// </summary>
    void OnSocialGiftButton()
    {
        var msg = Message.Get("5820", RemoveSurrogatePairs(data.GetKakaoName(), " "));
        ConfirmPopup.OpenMessage("5819", msg, "OK", p=>{
            if(p.IsOk())
            {
                var socialType = QUARIZAEx.GetSocialType();
                var templateId = "YOUR_KAKAO_TEMPLATE_ID";
                // The blocker is keyed to this cell and is hidden before the status is checked.
                NetSyncBlocker.ShowDP(this);
                QUARIZA.Core.SocialGameMessageRequest(socialType, "Yo!villains2", friend.id, templateId, null, res=> {
                    NetSyncBlocker.Hide(this);
                    if(res.status == 0)
                    {
                        SendGift(socialType, friend.id);
                    }
                    else
                    {
                        // On failure the friend is marked as not accepting messages, the button is
                        // disabled, and the text stored under the status code is shown.
                        friend.isAllowedMsg = false;
                        sendAPBtn.SetButtonActive(false);
                        string errMsg = Message.Get(res.status.ToString());
                        ConfirmPopup.OpenMessage("WARNING", errMsg, "OK",
                            (popup) => {});
                    }
                });
            }
        });
    }

    void OnGameGiftButton()
    {
        // Game gifts go out with an empty social type and the lord id, taken from the guild member
        // when one is known, otherwise from the social friend.
        SendGift(string.Empty, GetLordId(), ()=>{
            Notice.ShowNotice("1076", 1f, true);

            var gameTab = GetContainer<GameFriendTab>();
            var kakaoTab = GetContainer<KakaoFriendTab>();

            if(gameTab != null)
                gameTab.Refresh();
            else if(kakaoTab != null)
                kakaoTab.Refresh();
        });
    }

    /// <summary>
    /// After the server confirms, the returned expiry starts the timer and hides the send buttons.
    /// member is replaced by the exchanged friend's member, so GetLordId then returns that id, and
    /// the expiry is copied into socialFriend so a later InitCell from the same record sees the
    /// cooldown. callback is optional; the social gift path passes none.
    /// </summary>
    void SendGift(string socialType, string id, Action callback = null)
    {
        Net.Instance.SendGift(socialType, id, res => 
        {
            SetActiveTimer(res.Exchanged_friend.Exchange_expires_in);

            member = res.Exchanged_friend.Member;

            if(socialFriend != null)
            {
                socialFriend.Exchange_expires_in = res.Exchanged_friend.Exchange_expires_in;
            }

            callback.Call();
        });    
    }

    /// <summary>
    /// Uses the same id choice as GetLordId. After success, a surrounding GameFriendTab is
    /// refreshed; outside one, only the follow button is disabled.
    /// </summary>
    void OnFollowButton()
    {
        var gameTab = GetContainer<GameFriendTab>();

        var id = member != null ? member.Id : socialFriend.Lord_id;

        Net.Instance.FollowFriend(id, res=> {
            if(gameTab != null)
                gameTab.Refresh();
            else
                friendBtn.SetButtonActive(false);
        });
    }

    /// <summary>
    /// The timer and the send buttons are shown alternately: true shows both buttons and hides the
    /// timer, false does the reverse.
    /// </summary>
    void SetSendButton(bool active)
    {
        exchangeTimer.SetActiveEx(!active);
        sendLPBtn.SetActiveEx(active);
        sendAPBtn.SetActiveEx(active);
    }

    void SetActiveTimer(int expiresIn)
    {
        SetSendButton(false);
        
        exchangeTimer.Init(new TimerData(expiresIn));
        // When the timer completes, ExchangeExpiredCallback shows the send buttons again.
        exchangeTimer.SetCompleteCallback(ExchangeExpiredCallback);
    }

    void ExchangeExpiredCallback()
    {
        SetSendButton(true);
    }

    /// <summary>
    /// Unlike InitCell, this prints the rank as given, so 0 shows "0".
    /// </summary>
    internal void SetLordInfo(QUARIZA.Friend myAccountInfo, int rank)
    {
        SetLordInfo(myAccountInfo);

        ranking.SetText(rank.ToString());
    }

    /// <summary>
    /// Fills the own row from account info (picture, name) and from Net.Instance.GetLord() (name,
    /// fame, level). It clears the hero thumbnail and does not bind any buttons.
    /// </summary>
    internal void SetLordInfo(QUARIZA.Friend myAccountInfo)
    {
        WebCache.Cache.GetTexture(myAccountInfo.picture, (t)=>{
            if(t == null)
                TexLoaderEx.SetDefaultThumb(socialThumb);
            else
            {
                t.filterMode = FilterMode.Point;
                socialThumb.Target.mainTexture = t;
            }
        }
        , 20000);
        kakaoName.SetText(RemoveSurrogatePairs(myAccountInfo.name, " "));

        var lord = Net.Instance.GetLord();

        heroThumb.Clear();
        invitedMark.SetActiveEx(false);
        lordName.SetText(lord.Name);
        lordBounty.SetText(lord.Villains_fame.ToString());
        lordLevel.SetText(lord.Level.ToString());
    }

    /// <summary>
    /// Prefers the guild member's id and falls back to the social friend's lord id.
    /// </summary>
    internal string GetLordId()
    {
        return member != null ? member.Id : socialFriend.Lord_id;
    }

    /// <summary>
    /// Returns the same string when it has no surrogates and null for null. A builder is created at
    /// the first surrogate, seeded with the text before it. A valid high/low pair becomes one
    /// replacement and a lone surrogate becomes one as well, so "a", an emoji and "b" with " " give
    /// "a b".
    /// </summary>
    public static string RemoveSurrogatePairs(string str, string replacementCharacter = "?")
    {
        if(str == null) return null;

        System.Text.StringBuilder r = null;
        for (int i = 0; i < str.Length; i++)
        {
            char c = str[i];
            if (Char.IsSurrogate(c))
            {
                if (r == null)
                    r = new System.Text.StringBuilder(str, 0, i, str.Length);
                r.Append(replacementCharacter);
                if (i+1 < str.Length && Char.IsHighSurrogate(c) && Char.IsLowSurrogate(str[i+1]))
                    i++;
            }
            else if (r != null)
                r.Append(c);
        }
        return r == null ? str : r.ToString();
    }
}
