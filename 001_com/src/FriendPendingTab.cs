/*
 * Lists incoming friend applications, pairing each applicant with a social profile from the parent
 * FriendPopup. GetContents stores the response and the applicant count, and SetContents shows
 * either the applicant grid or the invite view. The count is kept locally so that OnWaitingCell
 * can switch to the invite view once every applicant has been handled, without fetching again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;
using valvanor.ngui;

public class FriendPendingTab : UITab
{
    public UIGridLayout waitingGrid;
    public GameObject inviteView;

    MsgFriendList2Response res;
    public UIScrollView pendingScroll;
    public HeroSkeletonView skel; 

    List<MsgSocialFriend> fbIds;
    /// <summary>
    /// Starts at the fetched applicant count and goes down by one with each OnWaitingCell call.
    /// </summary>
    int localApplicatnCount;

    protected override void Init()
    {
        RegisterEvent("friend.changed", this.Refresh);
    }

    protected override void GetContents(object seed, Action callback)
    {
        Net.Instance.GetFriendList(null, r =>
        {
            this.localApplicatnCount = r.Applicants.Count;
            this.fbIds = r.Social_friends;
            this.res = r;
            ActionEx.Call(callback);
        });
    }
    protected override void SetContents()
    {
        SetNewMark(localApplicatnCount > 0);
        List<QUARIZA.Friend> _socialList = GetContainer<FriendPopup>().SocialList;

        if (localApplicatnCount > 0)
        {    
            this.pendingScroll.gameObject.SetActiveEx(true);
            this.inviteView.SetActiveEx(false);
            skel.SetActiveEx(false);

            List<FriendViewData> model = this.res.Applicants.ConvertAll(m =>
            {
                // Applicants are matched to social records by Id against Lord_id; without a match,
                // the cell gets an empty new profile.
                MsgSocialFriend Facebook = this.fbIds.Find(f => f.Lord_id == m.Id);
                QUARIZA.Friend _socialInfo = new QUARIZA.Friend();
                if (Facebook != null && _socialList != null)
                {
                    _socialInfo = _socialList.Find(s => s.id == Facebook.Social_id);
                }
                return new FriendViewData(m, _socialInfo);
            });
            this.waitingGrid.SetModel(this, model);
        }
        else
        {
            this.pendingScroll.gameObject.SetActiveEx(false);
            this.inviteView.SetActiveEx(true);

            skel.SetActiveEx(true);
        }
    }

    protected override void PreOpen() { }
    protected override void PostClose() { }

    /// <summary>
    /// With 2 applicants, the first call leaves 1 and the second reaches 0, which hides the scroll
    /// view and shows the invite view. The grid itself is not rebuilt here.
    /// </summary>
    internal void OnWaitingCell()
    {
        if (--this.localApplicatnCount <= 0)
        {
            this.pendingScroll.gameObject.SetActiveEx(false);
            this.inviteView.SetActiveEx(true);
        }
    }

    /// <summary>
    /// Lets FriendPopup set this tab's new mark from the applicants in its own response.
    /// </summary>
    public void CheckNewMark(bool active)
    {
        SetNewMark(active);
    }
}
