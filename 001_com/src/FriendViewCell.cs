/*
 * Runs a social friends tab and defines the data behind each of its cells. Through the aliases,
 * the Facebook cell, data and comparer names refer to the Kakao types. GameFriendTab fetches the
 * follower list for the current social type and builds cells for friends and recommended players.
 * Each cell is joined with its social record from the reply and its profile from the
 * FacebookFriendPopup. The tab also shows friend and delete counts, sorts with the comparer picked
 * in the dropdown, and handles unfollowing after a confirmation. KakaoFriendCellData answers the
 * cell's questions by preferring social record fields marked as set and falling back to the player
 * record.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;
using FacebookFriendCell = KakaoFriendCell;
using FacebookFriendCellData = KakaoFriendCellData;
using FacebookFriendComparer = KakaoFriendComparer;
using valvanor.ngui;


public class GameFriendTab : UITab
{
    //스크롤 뷰 그리드
    public UIGridLayout recommendGrid;
    public UIGridLayout friendGrid;

    public DropDown sortDropDown;

    public UILabel friendCnt;
    public UILabel deletedCnt;

    List<QUARIZA.Friend> socialFriends;

    MsgFriendFollowerlistResponse res;

    protected override void PreOpen() { }

    protected override void PostClose() { }

    /// <summary>
    /// Builds two sort choices, fame and name; picking one sets its comparer as the friend grid's
    /// global sorter.
    /// </summary>
    protected override void Init()
    {
        List<DropDownCellData> list = new List<DropDownCellData>();
        list.Add(new DropDownCellData(Message.Get("2928"), new FacebookFriendComparer(FacebookFriendComparer.SortType.FAME)));
        list.Add(new DropDownCellData(Message.Get("5462"), new FacebookFriendComparer(FacebookFriendComparer.SortType.NAME)));
        this.sortDropDown.InitSafe(list, this.Sort);
    }

    void Sort(DropDownCellData data)
    {
        this.friendGrid.GetModel().SetGlobalSorter(data.data as System.Collections.IComparer);
    }

    // 사전 데이터 받아오기
    protected override void GetContents(object seed, Action callback)
    {
        var popup = GetContainer<FacebookFriendPopup>();
        // The popup's social list may be null; cells then get empty profiles.
        this.socialFriends = popup.socialList != null ? popup.socialList : null;
        Net.Instance.GetFollowerList(QUARIZAEx.GetSocialType(), null, (res) =>
        {
            this.res = res;
            ActionEx.Call(callback);
        });
    }

    // 가져온 데이터 화면에 세팅
    protected override void SetContents()
    {
        // 최대 수
        int limit = Net.Instance.GetSetting().Friend_setting.Friend_max;
        // E.g. 12 friends with Friend_max 50 shows "(12 / 50)".
        this.friendCnt.SetText(string.Format("({0} / {1})", this.res.Friends.Count, limit));
        // 서버에서 내려준 삭제 카운트
        this.deletedCnt.SetText(string.Format("({0} / {1})", this.res.Delete_count, this.res.Delete_count_max));

        SetFriendsList(res);
        SetRecommandList(res);

        // Runs once both grids have their new models.
        sortDropDown.Sort();

    }

    // 추천 친구리스트 세팅
    private void SetRecommandList(MsgFriendFollowerlistResponse respone)
    {
        // SetContents passes res itself, so this check and the parameter read the same list.
        if (res.Recommend_friends.Count > 0)
        {         
            List<FacebookFriendCellData> recomend = respone.Recommend_friends.ConvertAll(delegate (MsgLegionMember m)
            {
                MsgSocialFriend socialInfo = respone.Social_friends.Find(s => ObjectEx.EqualsEx( s.Lord_id , m.Id));
                // A profile is looked up only when both a social record and the popup list exist;
                // otherwise the cell gets an empty new profile.
                QUARIZA.Friend friend = socialInfo != null && this.socialFriends != null ? this.socialFriends.Find(s => ObjectEx.EqualsEx(s.id , socialInfo.Social_id)) : new QUARIZA.Friend();
                return new FacebookFriendCellData(m, socialInfo, friend);
            });
            this.recommendGrid.SetModel(this, recomend);
        }
        else
        {
            this.recommendGrid.Clear();
        }
    }

    // 친구리스트 세팅
    private void SetFriendsList(MsgFriendFollowerlistResponse respone)
    {
        if (respone.Friends.Count > 0)
        {
            List<FacebookFriendCellData> model = respone.Friends.ConvertAll(delegate (MsgFriend f)
            {
                MsgSocialFriend socialInfo = respone.Social_friends.Find(s => ObjectEx.EqualsEx(s.Lord_id , f.Member.Id));
                QUARIZA.Friend friend = socialInfo != null && this.socialFriends != null ? this.socialFriends.Find(s => ObjectEx.EqualsEx(s.id , socialInfo.Social_id)) : new QUARIZA.Friend();
                // Only real friends pass their MsgFriend; recommended cells leave gameFriend null.
                return new FacebookFriendCellData(f.Member, socialInfo, friend, f);
            });
            this.friendGrid.SetModel(this, model);
        }
        else
        {
            this.friendGrid.Clear();
        }
    }

    /// <summary>
    /// After OK is confirmed, the friend is unfollowed, and the cached response is updated locally
    /// instead of fetched again. The friend count is then recounted, the delete count is taken from
    /// the reply with the old maximum, and only the friend grid is rebuilt.
    /// </summary>
    internal void OnFriendDeleteButton(FacebookFriendCell cell)
    {
        ConfirmPopup.OpenMessage( "WARNING", "1068", "OK", delegate(ConfirmPopup p) {
            if (!p.IsOk()) return;
            GameFriendTab tab = base.GetContainer<GameFriendTab>();
            Net.Instance.UnFollowFriend(cell.GetLordId(), delegate(MsgFriendUnfollowResponse r) {

                res.Friends.Remove(cell.GetLordId());
                int limit = Net.Instance.GetSetting().Friend_setting.Friend_max;
                this.friendCnt.SetText(string.Format("({0} / {1})",this.res.Friends.Count, limit));
                this.deletedCnt.SetText(string.Format("({0} / {1})", r.Delete_count, res.Delete_count_max));
                SetFriendsList( this.res);
            });
        });
    }


}

public class KakaoFriendCellData
{
    public MsgLegionMember legionMember;
    public MsgSocialFriend socialFriend;
    public QUARIZA.Friend friend;
    public MsgFriend gameFriend;

    public KakaoFriendCellData(MsgLegionMember m, MsgSocialFriend sf, QUARIZA.Friend dpFriend, MsgFriend gf = null)
    {
        legionMember = m;
        socialFriend = sf;
        friend = dpFriend;
        gameFriend = gf;
    }
    /// <summary>
    /// True when the social record belongs to the current lord.
    /// </summary>
    public bool me { get { return socialFriend != null && Net.Instance.GetLord().Id == socialFriend.Lord_id; } }
    // 명성
    public int GetFame()
    {
        if (socialFriend != null && socialFriend.__isset.villains_fame)
            return socialFriend.Villains_fame;
        else if (legionMember != null)
            return legionMember.Villains_fame;
        return -1;
    }
    // 레벨
    public string GetLevel()
    {
        if (socialFriend != null && socialFriend.__isset.level)
            return socialFriend.Level.ToString();
        else if (legionMember != null)
            return legionMember.Level.ToString();
        return null;
    }
    // 이름
    public string GetName()
    {
        if (socialFriend != null && socialFriend.__isset.name)
            return socialFriend.Name;
        else if (legionMember != null)
            return legionMember.Name;
        return null;
    }
    // 랭킹
    public int GetRank()
    {
        if (socialFriend != null && socialFriend.__isset.rank)
        {
            return socialFriend.Rank;
        }
        return 0;
    }
    // 카카오 이름
    public string GetKakaoName()
    {
        if (StringEx.IsNotEmpty(this.friend.name))
        {
            return friend.name;
        }
        else if (this.socialFriend != null && socialFriend.__isset.name)
        {
            return socialFriend.Name;
        }
        return string.Empty;
    }
}
