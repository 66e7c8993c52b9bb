/*
 * Runs the friend popup and names its four tabs. On open, it first asks for the player's social
 * friends registered under "FACEBOOK" and parses the JSON reply into a profile list and id list.
 * It then sends those ids with the friend list request. The tabs read the profiles through
 * SocialList and SocialIds. SetContents passes the data to the search view, opens the tab chosen
 * by the seed, sets the pending tab's mark and loads the skeleton animation. The search view is
 * hidden while the Facebook tab is active.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;

public class FriendPopupTabs : EnumClass<FriendPopupTabs>
{
    // tab
    public static readonly FriendPopupTabs FRIENDLIST_TAB = new FriendPopupTabs("friend_tab");
    public static readonly FriendPopupTabs PENDING_TAB = new FriendPopupTabs("pending_tab");

    public static readonly FriendPopupTabs LPBOX_TAB = new FriendPopupTabs("lpbox_tab");

    public static readonly FriendPopupTabs FACEBOOK_TAB = new FriendPopupTabs("facebook_tab");

    private FriendPopupTabs(string id) : base(id) { }
}

[RequireComponent(typeof(UIWindow))]
public class FriendPopup : PopupBase
{
    public FriendSearchView searchView;
    public HeroSkeletonView skel;

   
    // data
    MsgFriendList2Response data = null;
    string curTabName = null;
    List<MsgSocialFriend> facebookIds;
    List<MsgFriend> friends;

    List<string> socialIds;
    List<QUARIZA.Friend> socialList;

    public List<string> SocialIds
    {
        get { return socialIds; }
    }
    public List<QUARIZA.Friend> SocialList
    {
        get { return socialList; }
    }

    protected override void Init(UIWindow window)
    {
        RegisterEvent("friend.changed", this.OnEvent);
    }
    /// <summary>
    /// The tab callback is added on open and removed in PostClose, so reopening the popup does not
    /// stack callbacks.
    /// </summary>
    protected override void PreOpen()
    {
        this.tabs.AddCallback(OnTabChanged);
    }
    protected override void PreClose() { }
    protected override void PostOpen() { }
    protected override void SetContentsLazy() { }
    protected override void PostClose()
    {
        this.tabs.RemoveCallback(OnTabChanged);
    }

    protected override void GetContents(object seed, Action callback)
    {
        // The blocker covers only the social request; it is hidden before the friend list request
        // starts.
        NetSyncBlocker.ShowDP(this);
        
        QUARIZA.Core.SocialRegisteredFriends("FACEBOOK", string.Empty, 0, result =>
        {
            NetSyncBlocker.Hide(this);
            // When the reply has no data, socialList and socialIds keep their earlier values, null
            // on the first open, and that value is what GetFriendList receives.
            if (StringEx.IsNotEmpty(result.data))
            {
                Debug.Log(result.data);
                socialList = LitJson.JsonMapper.ToObject<List<QUARIZA.Friend>>(result.data);
                socialIds = this.socialList.ConvertAll(f => f.id);
            }

            Net.Instance.GetFriendList(this.socialIds, r =>
            {
                this.facebookIds = r.Social_friends;
                this.friends = r.Friends;
                this.data = r;

                // Open passes a FriendPopupTabs value as the seed, and its string selects the tab;
                // with no seed, the friend list tab is used.
                if (seed != null) this.curTabName = seed.ToString();
                else this.curTabName = FriendPopupTabs.FRIENDLIST_TAB.ToString();

                ActionEx.Call(callback);
            });
        });  
    }
    protected override void SetContents()
    {
        this.searchView.Init(this.data.Recommend_friends, this.facebookIds, this.socialList);
        tabs.SetActiveTab(this.curTabName);

        // The mark is set only when Applicants is non-null and has at least one entry.
        tabs.GetTab<FriendPendingTab>().CheckNewMark(this.data.Applicants != null && this.data.Applicants.Count > 0);

        // skel
        this.skel.Load("CELL", true, (obj) =>
        {
            // In power-save mode, the clip is posed at time 0 and stopped instead of looping.
            if (!PrefId.SETTING_POWER_SAVE.GetBool())
            {
                obj.PlayClip("normal", true);
            }
            else
            {
                obj.Sample("normal", 0);
                obj.StopClip();
            }
        });
    }

    void OnEvent(object data)
    {

    }

    void OnTabChanged(UITab currentTab)
    {
        var snsTab = FriendPopupTabs.FACEBOOK_TAB.ToString();
        // The active tab is matched by its GameObject name against the Facebook tab's string.
        bool isSnsTab = currentTab.name == snsTab;
        this.searchView.gameObject.SetActiveEx(!isSnsTab);
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public static void Open(FriendPopupTabs tabIndex)
    {
        PopupManager.Open<FriendPopup>(tabIndex);
    }
}
