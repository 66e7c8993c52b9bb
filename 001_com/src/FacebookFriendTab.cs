/*
 * Shows the player's Facebook-linked friends in a sortable grid, with the player's own rank in a
 * header cell, and handles linking the account to Facebook. GetContents reads the player's social
 * profile and cached social friend list from the containing FacebookFriendPopup and records
 * whether social use is allowed. It then requests the follower list and stores the response before
 * invoking the callback, and SetContents consumes that stored response. Each server social-friend
 * entry is paired with its cached social profile and the matching server friend record to build
 * one cell. FacebookLogin and OpenErrorPopup are static so other tabs can reuse them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using LitJson;
using com.evlalix.network;
using FacebookFriendCell = KakaoFriendCell;
using FacebookFriendCellData = KakaoFriendCellData;
using FacebookFriendComparer = KakaoFriendComparer;

public class FacebookFriendTab : UITab
{
    public FacebookFriendCell lordInfoCell;
    public UIGridLayout friendGrid;
    public DropDown sortDropDown;
    public UIButton lordInfoBtn;
    public UIButton inviteEventBtn;
    public ObjSwitch switchFriendView;
    /// <summary>
    /// The player's own social profile, copied from the containing popup; it fills the header cell
    /// and stands in for the player's own entry in the friend list.
    /// </summary>
    QUARIZA.Friend mySocialInfo;
	List<QUARIZA.Friend> socialFriends;
    /// <summary>
    /// Follower-list response stored by GetContents and read by SetContents.
    /// </summary>
    MsgFriendFollowerlistResponse res;

    public UIButton btnFacebook;
    /// <summary>
    /// Set in GetContents from whether Facebook social use is available; it picks the view and can
    /// force the empty-grid path in SetContents.
    /// </summary>
    private bool isSocialLinked;

    protected override void PreOpen() {
    }
    protected override void PostClose() {
    }

    protected override void Init() {
        UIButtonEx.SetCallback(lordInfoBtn, OnLordInfoBtn);
        UIButtonEx.SetCallback(inviteEventBtn, OnEventInfoBtn);
        List<DropDownCellData> list = new List<DropDownCellData>();
        // Each dropdown entry carries its comparer as data, one for fame and one for name, so Sort
        // can hand it straight to the grid model.
        list.Add(new DropDownCellData(Message.Get("2928"), new FacebookFriendComparer(FacebookFriendComparer.SortType.FAME)));
        list.Add(new DropDownCellData(Message.Get("5462"), new FacebookFriendComparer(FacebookFriendComparer.SortType.NAME)));
        sortDropDown.InitSafe(list, Sort);
        UIButtonEx.SetCallback(btnFacebook, OnFacebookLogin);
    }

    void Sort(DropDownCellData data) {
        // Data that is not an IComparer becomes a null sorter through the `as` cast.
        friendGrid.GetModel().SetGlobalSorter(data.data as System.Collections.IComparer);
    }

    protected override void GetContents(object seed, System.Action callback) {

        FacebookFriendPopup ffp = GetContainer<FacebookFriendPopup>();
        if (ffp != null) {
            mySocialInfo = ffp.MySocialInfo;
        }

        isSocialLinked = QUARIZA.Core.CanUseSocial ("FACEBOOK");
        switchFriendView.Set(isSocialLinked);

        // socialFriends stays null when there is no containing popup or no cached list, and
        // GetQuarizaFriend then throws for anyone other than the player.
        socialFriends = (ffp == null || ffp.socialList == null) ? null : ffp.socialList;

        // SetContents reads res, so the callback runs only once the server reply has been stored.
        Net.Instance.GetFollowerList(QUARIZAEx.GetSocialType(), null, delegate(MsgFriendFollowerlistResponse res) {
            this.res = res;
            callback.Call();
        });
    }

    protected override void SetContents() {
        // With one entry or fewer, or without social access, the header shows the profile without
        // a rank and the grid is emptied.
        if (res.Social_friends.Count <= 1 || !isSocialLinked) {
            lordInfoCell.SetLordInfo(mySocialInfo);
            friendGrid.Clear();
            return;
        }

		// Sorting happens before ranks are assigned, so rank numbers follow this comparer's order
		// and not the dropdown's.
		res.Social_friends.Sort(new SocialFriendComparer());
		
        res.Social_friends.RemoveAll(item => item == null); 

        // Entries with no matching social profile become null cells instead of being removed, so
        // they keep their position in the list.
        List<FacebookFriendCellData> list = res.Social_friends.ConvertAll( 
            delegate (MsgSocialFriend s) {
                if (s.IsNull() ) { return null; }

                QUARIZA.Friend social = GetQuarizaFriend(s);
                if(StringEx.IsEmpty(social.id))  { return null; }
 

                // Looks up the server friend record whose member id equals the entry's lord id;
                // entries with no such record get a null lord and record.
                MsgFriend m = res.Friends.FindEx (f => f.Member.Id.EqualsEx (s.Lord_id));
                MsgLegionMember lord = (m == null) ? null : m.Member;
 
         
                return new FacebookFriendCellData(lord, s, social, m);
            });
      
		// Ranks come from list positions and include null cells, so [A, null, B] gives A rank 1
		// and B rank 3. The rank is written onto the shared MsgSocialFriend object.
		for (int i=0; i<list.Count; i++) {
			if(list[i]!=null&& list[i].socialFriend!=null)
				list[i].socialFriend.Rank = i+1;
		}
		
        MsgLord lord = Net.Instance.GetLord();
		
		// Finds the player's own cell by matching the current lord id, so the header can show the
		// player's rank.
		FacebookFriendCellData myInfo = list.Find(d=>{ return d!=null && d.socialFriend!=null && d.socialFriend.Lord_id.EqualsEx(lord.Id); });
		
		lordInfoCell.SetLordInfo(mySocialInfo,myInfo.socialFriend.Rank);
            
        friendGrid.SetModel<FacebookFriendCellData>(this, list);
        // Re-applies the currently selected sorter to the new model.
        sortDropDown.Sort();
    }

    /// <summary>
    /// The player's own entry resolves to mySocialInfo. Any other entry is matched by social id
    /// against the cached list and yields null when nothing matches.
    /// </summary>
    QUARIZA.Friend GetQuarizaFriend(MsgSocialFriend socialFriend) {
        if (Net.Instance.GetLord().Id.EqualsEx(socialFriend.Lord_id)) {
            return mySocialInfo;
        }
        return socialFriends.Find(f => f.id.EqualsEx(socialFriend.Social_id));
    }

    void OnLordInfoBtn() {
        MenuPopup.Open();
    }

    void OnEventInfoBtn() {
        FriendEventPopup.Open();
    }

    void OnFacebookLogin() {
        bool isLinked = QUARIZA.Core.AccountInfo.IsLinked (QUARIZAEx.GetProvider ());



        // In the editor the link check is skipped. After a successful login the popup refetches
        // friends and then refreshes this tab.
        if (isLinked || core.ex.Platform.isEditor) {                 
            FacebookLogin(this, ()=> {
                FacebookFriendPopup ffp = GetContainer<FacebookFriendPopup>();
                if(ffp!=null) ffp.GetFriend(()=> {Refresh();});
            });
        } else {
			// The account is not linked, so a notice is shown and no login is attempted.
			Notice.ShowNotice("6195",0f, true);
		}
    }

    /// <summary>
    /// Shows a blocker tied to obj and hides it when the platform replies. Success,
    /// ProviderDuplicated, AlreadyLinked and UserCancelled all run the callback. Any other status
    /// opens an error popup with no callback.
    /// </summary>
    public static void FacebookLogin(object obj,System.Action callback) {
        NetSyncBlocker.ShowDP(obj);
        QUARIZA.Core.LinkSocial ("FACEBOOK", true, delegate(QUARIZA.Result res) {
            NetSyncBlocker.Hide(obj);
            if (res.status == QUARIZA.Status.Success || res.status == QUARIZA.Status.ProviderDuplicated || res.status == QUARIZA.Status.AlreadyLinked) { 
                callback.Call();
            }else if(res.status == QUARIZA.Status.UserCancelled) {
                callback.Call();
            }else {
                OpenErrorPopup (obj, res, null);
            }
        });
    }

    /// <summary>
    /// Maps known statuses to localized messages and falls back to the result's own message for the
    /// rest. Both HasUpdate variants share one message.
    /// </summary>
    public static void OpenErrorPopup(object obj, QUARIZA.Result result, System.Action callback) {
        System.Action confirmCallback = null;  
        string errorMsg = null;
        if (result.status == QUARIZA.Status.Failed) {
            errorMsg = Message.Get ("19");
        } else if (result.status == QUARIZA.Status.HasUpdate || result.status == QUARIZA.Status.HasUpdateSoft) { 
            errorMsg = Message.Get ("11");
        } else if (result.status == QUARIZA.Status.NetworkFailed) { 
            errorMsg = Message.Get ("21");
        } else if (result.status == QUARIZA.Status.NotSupported) {
            errorMsg = Message.Get ("20");
        } else if (result.status == QUARIZA.Status.Busy) {
            errorMsg = Message.Get ("2141");
        } else if (result.status == QUARIZA.Status.AlreadyLinked) {
            errorMsg = Message.Get ("10");
        } else if (result.status == QUARIZA.Status.Maintenance) {
            errorMsg = Message.Get ("2139");
        } else {
            errorMsg = result.message;
        }

        // In debug builds the raw message and status are appended on a new line, wrapped in an
        // NGUI yellow color tag.
        if (core.ex.Platform.isDebug) {
            errorMsg = string.Format ("{0}\n\n[ffff00]{1}({2})[-]", errorMsg, result.message, result.status);
        }

        log.Warn ((Object)obj, errorMsg);
        if (confirmCallback != null) {                     
            ConfirmPopup.OpenMessage ("CAUTION", errorMsg, "OK", delegate(ConfirmPopup p) {
                if (p.GetClickedButton () == "ok_button") {
                    confirmCallback.Call ();
                } else {
                    callback.Call ();
                }
            });
        } else {
            // The callback runs when the message popup closes.
            MessagePopup.Open (Message.Get ("CAUTION"), errorMsg, Message.Get ("OK"), 
                delegate(MessagePopup p) {
                    callback.Call ();
                }); 
        }
    }
}
