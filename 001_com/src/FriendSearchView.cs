/*
 * Shows recommended players or search results as friend cells, listing players linked to a social
 * record first. Init wires the input and buttons and draws the recommendations passed in by
 * FriendPopup. A refresh or a search replaces the data list and redraws it through SetInfo.
 * SetInfo sorts, builds the cells, resets the scroll and clears the input. Only one of the two
 * empty-state objects is shown at a time, and the other is hidden by whichever path ran.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

public class FriendSearchView : MonoBehaviour
{
    public UIInput input;
    public UIGridLayout grid;

    public UIScrollView friendScroll;
    public GameObject recommendEmptyObj;
    public GameObject searchEmptyObj;

    // Button
    public UIButton refreshBtn;
    public UIButton searchBtn;

    // data
    List<MsgLegionMember> data;
    List<MsgSocialFriend> fbIds;

    List<QUARIZA.Friend> socialList;

    /// <summary>
    /// Keeps references to the given lists. fbIds must be set before SetInfo runs, because the sort
    /// and the matching read it.
    /// </summary>
    public void Init( List<MsgLegionMember> members, List<MsgSocialFriend> fbIds, List<QUARIZA.Friend> socialList)
    {
        EventDelegate.Add(this.input.onChange, OnInputSearch);
        UIButtonEx.SetCallback(this.refreshBtn, OnRefreshRecommend, false);
        UIButtonEx.SetCallback(this.searchBtn, OnSearch, false);

        this.data = members;
        this.fbIds = fbIds;
        this.socialList = socialList != null ? socialList : null;

        SetRecommendList(this.data);
        // Search input is capped at 60 characters.
        input.characterLimit = 60;
    }

    public void OnRefreshRecommend()
    {
        Net.Instance.RecommendFriend(delegate(List<MsgLegionMember> friends) {
            this.data = friends;
            SetRecommendList( this.data);
        });
    }

    /// <summary>
    /// A null or empty list shows the recommendation empty state. The search empty state is hidden
    /// in both cases.
    /// </summary>
    public void SetRecommendList( List<MsgLegionMember> recommendList) {
        if (recommendList != null && recommendList.Count > 0)
        {
            this.friendScroll.gameObject.SetActiveEx(true);
            this.recommendEmptyObj.SetActiveEx(false);
            
            SetInfo();
        }
        else
        {
            this.friendScroll.gameObject.SetActiveEx(false);
            this.recommendEmptyObj.SetActiveEx(true);
        }
        this.searchEmptyObj.SetActiveEx(false);
    }

    /// <summary>
    /// Sorts this.data in place. Players with a social record come before those without: for A
    /// without a record and B with one, the comparison returns 1, so B goes first. Ties return 0,
    /// and List.Sort is not stable, so order within each group may change.
    /// </summary>
    public void SetInfo() {

        this.data.Sort((m1, m2) =>
        {
            bool fb1 = fbIds.Exists(f => f.Lord_id == m1.Id);
            bool fb2 = fbIds.Exists(f => f.Lord_id == m2.Id);
            if (fb1)
            {
                if (fb2)
                {
                    return 0;
                }
                return -1;
            }
            else
            {
                if (fb2)
                {
                    return 1;
                }
                return 0;
            }
        });

        List<FriendViewData> model = this.data.ConvertAll(m =>
        {
            // Matching works as in the other tabs: if there is no social record or no profile
            // list, the cell gets an empty new profile.
            MsgSocialFriend Facebook = this.fbIds.Find(f => f.Lord_id == m.Id);
            QUARIZA.Friend _socialInfo = new QUARIZA.Friend();
            if (Facebook != null && this.socialList != null)
            {
                _socialInfo = this.socialList.Find(s => s.id == Facebook.Social_id);
            }
            return new FriendViewData(m, _socialInfo);
        });

        grid.SetModel(this, model);
        this.friendScroll.ResetPosition();

        // Clearing the input after each draw also disables the search button until new text is
        // typed.
        this.input.value = string.Empty;
        this.searchBtn.SetButtonActive(false);
    }

    // search input의 버튼 활성화
    public void OnInputSearch()
    {
        searchBtn.SetButtonActive(StringEx.IsNotEmpty(input.value));
    }

    // 친구 검색
    public void OnSearch()
    {
        // Empty input sends no request.
        if (StringEx.IsEmpty(input.value)) return;
        
        Net.Instance.SearchFriend(input.value, res =>
        {
            // Data is replaced even by an empty result. The recommendation empty state is hidden
            // because the list now holds search results.
            this.data = res;
            if (res.Count > 0)
            {
                this.friendScroll.gameObject.SetActiveEx(true);
                this.searchEmptyObj.SetActiveEx(false);

                SetInfo();
            }
            else
            {
                this.friendScroll.gameObject.SetActiveEx(false);
                this.searchEmptyObj.SetActiveEx(true);
            }
            this.recommendEmptyObj.SetActiveEx(false);
        });
    }

    void OnDestroy()
    {
        EventDelegate.Remove(this.input.onChange, this.OnInputSearch);
    }
}
