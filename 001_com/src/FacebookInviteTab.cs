/*
 * Shows invite-reward milestones with a progress bar, above a pageable list of Facebook friends
 * who can be invited. GetContents first fetches reward and invited-friend info from the server. It
 * then asks the social platform for the first page of invitable friends, passing the invite tokens
 * already used, and calls back only after both replies. The load button fetches further pages from
 * the stored offset and appends them. Invite cells call RefreshRewardInfo after a successful
 * invite to update the shared response and progress display.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class FacebookInviteTab : UITab {
    public UIGridLayout rewardGrid;
    public UIGridLayout friendGrid;
    public UIProgressBar inviteProgressBar;
    public UILabel inviteCnt;
    public ObjSwitch switchFriendView;
    public UIButton loadBtn;
    public UIButton loginBtn;
    public UIScrollView friendsScroll;
    //for message
    public UILabel inviteMaxCnt;

    /// <summary>
    /// Server reward and invite info; shared by the reward grid, the invite list matching and the
    /// paging token list.
    /// </summary>
    private MsgAuthInviteinfoResponse res;
    /// <summary>
    /// Accumulates every page loaded so far; later pages are appended.
    /// </summary>
    List<QUARIZA.Friend> friendList;
    /// <summary>
    /// Continuation cursor returned with the last page and passed back when loading more.
    /// </summary>
    string offset;
    /// <summary>
    /// Target invite count taken from the last reward's title; RefreshRewardInfo reuses it for the
    /// progress bar.
    /// </summary>
    int maxInviteCnt;

    protected override void PreOpen() {
    }
    protected override void PostClose() {}
    protected override void Init() {
        UIButtonEx.SetCallback(loadBtn, OnLoadFriends);
        UIButtonEx.SetCallback(loginBtn, OnFacebookLogin);
    }

    protected override void GetContents(object seed,System.Action callback){
        // Get Friends reward area

        bool isSocialLinked = QUARIZA.Core.CanUseSocial ("FACEBOOK");
        switchFriendView.Set(isSocialLinked);

        Net.Instance.GetSocialRewardInfo(delegate(MsgAuthInviteinfoResponse res) {
            this.res=res;

            string socialType = QUARIZAEx.GetSocialType();

            // Without a social type no friend page is requested and the load button is hidden.
            if(StringEx.IsNotEmpty(socialType)) {
                NetSyncBlocker.ShowDP(this);
                int size = Net.Instance.GetSetting ().Friend_setting.Social_invitable_page_size;
                List<string> arr=new List<string>();
                res.Invited_friends.ForEach( delegate (MsgSocialFriend fr){
                    // Tokens of friends already invited are sent with the page request.
                    arr.Add(fr.Social_invite_token);
                });

                // An empty offset requests the first page.
                QUARIZA.Core.SocialInvitableFriends(socialType, string.Empty, size, arr.ToArray(), delegate(QUARIZA.Result result) {
                    if(StringEx.IsNotEmpty(result.data)) {
                        QUARIZA.FriendsPage page = LitJson.JsonMapper.ToObject<QUARIZA.FriendsPage>(result.data);
                        friendList = page.friends;
                        offset     = page.offset;
                        // Only a full page keeps the load button visible: with a page size of 20,
                        // getting 20 friends shows it and getting 13 hides it.
                        loadBtn.gameObject.SetActiveEx(friendList.Count >= size);
                    } else {
                        loadBtn.gameObject.SetActiveEx(false);
                    }
                    NetSyncBlocker.Hide(this);
                    callback.Call();
                });
            }else{
                loadBtn.gameObject.SetActiveEx(false);
                callback.Call();
            }
        }, null);
    }

    protected override void SetContents(){
        SetInviteRewardList();

        // Scroll position is reset before the list is rebuilt.
        friendsScroll.ResetPosition();
        SetInviteList();
    }

    void SetInviteList() {
        if (friendList.IsNotEmpty()) {
            List<FacebookInviteCellData> list=friendList.ConvertAll( delegate (QUARIZA.Friend socialFriend) {
                // Each platform friend is matched to its server invite record by social id, or
                // null if never invited.
                MsgSocialFriend sf=res.Invited_friends.Find(f=>f.Social_id.EqualsEx(socialFriend.id));
                return new FacebookInviteCellData(sf, socialFriend);
            });


            friendGrid.Clear();

            friendGrid.SetModel(this, list);
            friendGrid.RefreshContents();
        } else {
            friendGrid.Clear ();
        }
        // Repositions this tab's children after the grid changes.
        base.transform.Reposition ();
    }

    void SetInviteRewardList() {
        if (res.Rewards.IsEmpty()) {
            rewardGrid.Clear();
            return;
        }

        int invitedCount=res.Invited_count;

        // Each reward cell receives the current invited count along with its reward.
        List<SocialRewardData> list = res.Rewards.ConvertAll(delegate(MsgEventReward r) { return new SocialRewardData(r.Reward, invitedCount); });
        rewardGrid.SetModel(this, list);

            // set invite progress state
        MsgEventReward reward=res.Rewards.GetLast();
        // The last reward's title is parsed as the target count and throws if it isn't an integer.
        maxInviteCnt=int.Parse(reward.Reward.Title);
        // Clamped for display: 12 invited against a target of 10 shows 10.
        invitedCount=invitedCount>maxInviteCnt?maxInviteCnt:invitedCount;

        GameEx.SetMessage (inviteMaxCnt, "6135", maxInviteCnt, invitedCount);
        UIProgressBarEx.SetValue(inviteProgressBar, invitedCount, maxInviteCnt);
        UILabelEx.SetText(inviteCnt, invitedCount.ToString());
    }

    /// <summary>
    /// Copies the new reward, invited-friend and count data into the stored response, so later page
    /// requests exclude the newly invited friend.
    /// </summary>
    internal void RefreshRewardInfo(MsgAuthInviterewardResponse res) {
        this.res.Rewards          =res.Rewards;
        this.res.Invited_friends  =res.Invited_friends;
        this.res.Invited_count    =res.Invited_count;

        SetInviteRewardList();

        UILabelEx.SetText(inviteCnt, res.Invited_count.ToString());
        UIProgressBarEx.SetValue(inviteProgressBar, res.Invited_count, maxInviteCnt);
    }

    void OnLoadFriends() {
        string socialType = QUARIZAEx.GetSocialType();
        if (StringEx.IsNotEmpty(socialType)) {
            NetSyncBlocker.ShowDP(this);
            int size = Net.Instance.GetSetting ().Friend_setting.Social_invitable_page_size;

            List<string> arr=new List<string>();
            res.Invited_friends.ForEach( delegate (MsgSocialFriend fr){
                arr.Add(fr.Social_invite_token);
            });
            
            // Continues from the stored offset with the current exclusion tokens.
            QUARIZA.Core.SocialInvitableFriends(socialType, offset, size, arr.ToArray(), delegate(QUARIZA.Result result) {
                NetSyncBlocker.Hide (this);
                if (StringEx.IsNotEmpty (result.data)) {
                    QUARIZA.FriendsPage page = LitJson.JsonMapper.ToObject<QUARIZA.FriendsPage>(result.data);
                    offset=page.offset;
                    // New friends are appended and the whole invite list is rebuilt.
                    friendList.AddRange (page.friends);
                    loadBtn.gameObject.SetActiveEx (page.friends.Count >= size);

                    SetInviteList ();
                } else {
                    loadBtn.gameObject.SetActiveEx (false);
                }
            });
        } else {
            loadBtn.gameObject.SetActiveEx(false);
        }
    }

    void OnFacebookLogin() {
        bool isLinked = QUARIZA.Core.AccountInfo.IsLinked (QUARIZAEx.GetProvider ());


        // Same link flow as the friend tab: in the editor the check is skipped, and on success the
        // popup refetches friends before this tab refreshes.
        if (isLinked || core.ex.Platform.isEditor) {
            FacebookFriendTab.FacebookLogin(this, ()=> {
                FacebookFriendPopup ffp = GetContainer<FacebookFriendPopup>();
                if(ffp!=null) ffp.GetFriend(()=> {Refresh();});
            });
        } else {
			Notice.ShowNotice("6195",0f, true);
		}

    }
}
