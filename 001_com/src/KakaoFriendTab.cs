/*
 * Builds the social ranking tab. GetContents takes the own profile and friend list from the
 * surrounding KakaoFriendPopup and fetches the follower list. SetContents merges the server's
 * Social_friends ranking records, game friend records and social profiles into
 * KakaoFriendCellData, numbers ranks by fame, fills the own row in lordInfoCell and hands the rest
 * to the grid. KakaoFriendComparer provides the fame and name orders offered in the sort dropdown.
 */
using System;
using QUARIZA;
using System.Collections;
using System.Collections.Generic;
using valvanor;
using valvanor.ngui;
using com.evlalix.network;


public class KakaoFriendComparer : IComparer
{
    public enum SortType
    {
        FAME,
        NAME
    }
    private SortType type;

    public KakaoFriendComparer(SortType t) { type = t; }

    /// <summary>
    /// NAME compares social names, or lord names when both social names are empty. FAME sorts by
    /// fame in descending order, so fame 500 against 300 gives -200 and puts the first item first;
    /// equal fame falls back to ascending rank when both items have social friends, and otherwise
    /// returns 0.
    /// </summary>
    public int Compare(object o1, object o2) 
    {
        KakaoFriendCellData c1 = o1 as KakaoFriendCellData;
        KakaoFriendCellData c2 = o2 as KakaoFriendCellData;

        if(type == SortType.NAME)
        {
            string name1 = c1.GetKakaoName();
            string name2 = c2.GetKakaoName();

            if(StringEx.IsNotEmpty(name1) || StringEx.IsNotEmpty(name2))
                return name1.CompareTo(name2);
            else
                return c1.GetName().CompareTo(c2.GetName());
        }
        else if(type == SortType.FAME)
        {
            if(c2.GetFame() != c1.GetFame())
                return c2.GetFame() - c1.GetFame();
            else
            {
                if(c1.socialFriend != null && c2.socialFriend != null)
                    return c1.socialFriend.Rank - c2.socialFriend.Rank;
            }
        }

        return 0;
    }
}

public class SocialFriendComparer : IComparer<MsgSocialFriend>
{
    /// <summary>
    /// Sorts by fame in descending order: x at 100 and y at 250 give 150, which puts y first.
    /// </summary>
    public int Compare(MsgSocialFriend x, MsgSocialFriend y)
    {
        return y.Villains_fame - x.Villains_fame;
    }
}

public class KakaoFriendTab : UITab 
{
    public KakaoFriendCell lordInfoCell;
	public UIGridLayout friendGrid;
    public DropDown sortDropDown;
    public UIButton lordInfoBtn;
	public UIButton inviteEventBtn;

    QUARIZA.Friend mySocialInfo;
    
    List<QUARIZA.Friend> socialFriends;

    MsgFriendFollowerlistResponse res;

	public UIButton btnCbtWarning;

    protected override void PreOpen()
    {
    }

    /// <summary>
    /// On close, the popup's socialList is refetched, so the next GetContents reads fresh data.
    /// </summary>
    protected override void PostClose()
    {
        Net.Instance.GetDPFriends(res=>{
            GetContainer<KakaoFriendPopup>().socialList = res;
        });
    }

    protected override void Init()
    {
        lordInfoBtn.SetCallback(OnLordInfoBtn);
		inviteEventBtn.SetCallback(OnEventInfoBtn);
        var frameData = new List<DropDownCellData>();
        frameData.Add(new DropDownCellData(Message.Get("2928"), new KakaoFriendComparer(KakaoFriendComparer.SortType.FAME)));
        frameData.Add(new DropDownCellData(Message.Get("5462"), new KakaoFriendComparer(KakaoFriendComparer.SortType.NAME)));
        // Each dropdown entry carries its comparer as data, and Sort installs the chosen one as
        // the grid model's global sorter.
        sortDropDown.Init(frameData, Sort);

		btnCbtWarning.SetCallback(OnCbt);
    }

    void Sort(DropDownCellData data)
    {
        friendGrid.GetModel().SetGlobalSorter(data.data as System.Collections.IComparer);
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        var container = GetContainer<KakaoFriendPopup>();
        mySocialInfo = container.MySocialInfo;
        socialFriends = container.socialList != null ? container.socialList : null;

        Net.Instance.GetFollowerList(QUARIZAEx.GetSocialType(), null, res => {
            this.res = res;
            callback.Call();
        });
    }

    protected override void SetContents()
    {
        // 소셜 친구가 없는 경우
        if(res.Social_friends.Count <= 1 || socialFriends.IsEmpty())
        {
            lordInfoCell.SetLordInfo(mySocialInfo);
            friendGrid.Clear();
            return;
        }

        // 소셜 순위 처리
        res.Social_friends.Sort(new SocialFriendComparer());

        // Social_Freind(소셜 순위 정보), Friend(길드원 정보), DP.Firend(소셜 원천 정보) 혼합 처리
        var kakaoList = res.Social_friends.ConvertAll(s =>
        {
            // A record whose profile has an empty id becomes null. It keeps its place until ranks
            // are assigned.
            var socialInfo = GetQuarizaFriend(s);
            if(StringEx.IsEmpty(socialInfo.id))
                return null;

            // Matched by lord id; friendInfo and lordInfo stay null when the record is not a game
            // friend.
            var friendInfo = res.Friends.FindEx(f=>f.Member.Id == s.Lord_id);
            var lordInfo = friendInfo != null ? friendInfo.Member : null;
            return new KakaoFriendCellData(lordInfo, s, socialInfo, friendInfo);
        });

        // Rank is the position in the fame-sorted list, so null entries still take up a place: if
        // the second record has no profile, the third keeps rank 3.
        for (int i = 0; i < kakaoList.Count; i++)
        {
            if(kakaoList[i] != null && kakaoList[i].socialFriend != null)
                kakaoList[i].socialFriend.Rank = i + 1;
        }

        var lord = Net.Instance.GetLord();
        // Finds the player's own record to show its rank in lordInfoCell.
        var lordRankInfo = kakaoList.Find(d=> d != null && d.socialFriend != null && d.socialFriend.Lord_id == lord.Id);
        // When the player is not in the list, lordRankInfo is null and no rank is shown.
        if(lordRankInfo != null)
            lordInfoCell.SetLordInfo(mySocialInfo, lordRankInfo.socialFriend.Rank);
        else
            lordInfoCell.SetLordInfo(mySocialInfo);

        // Null entries are removed only after ranks and the own rank have been taken.
        kakaoList.RemoveAll(d => d == null);
        friendGrid.SetModel(this, kakaoList);
        // Reapplies the current dropdown order to the new model.
        sortDropDown.Sort();
    }

    /// <summary>
    /// The player's own record maps to mySocialInfo; other records are matched by Social_id in the
    /// popup's list.
    /// </summary>
    QUARIZA.Friend GetQuarizaFriend(MsgSocialFriend socialFriend)
    {
        // myInfo가 리스트에 없기 때문에 따로 처리
        if(Net.Instance.GetLord().Id == socialFriend.Lord_id)
            return mySocialInfo;
        else
            return socialFriends.Find(f => f.id == socialFriend.Social_id);
    }

    void OnLordInfoBtn()
    {
        MenuPopup.Open();
    }

    void OnEventInfoBtn()
    {
        FriendEventPopup.Open();
    }

	void OnCbt()
	{
		// Switches the popup to its first tab.
		GetContainer<KakaoFriendPopup>().tabs.SetActiveTab(0);
	}
}
