/*
 * A tab popup that hosts the friend tabs. GetContents sets the invite-event switch and the top
 * menu title, then runs GetFriend, and SetContents opens "game_friend_tab". GetFriend stores the
 * social friend list in socialList and the player's own social profile in mySocialInfo, and
 * KakaoFriendTab reads both in its own GetContents, so the tabs depend on GetFriend having
 * finished.
 */
using System;
using QUARIZA;
using System.Collections.Generic;
using UnityEngine;
using valvanor;
using valvanor.ngui;
using asset.ex;
using asset;
using valvanor.scene;
using LitJson;
using com.evlalix.network;

public class KakaoFriendPopup : PopupBase {
    public ObjSwitch switchTab;

    QUARIZA.Friend mySocialInfo;
    public QUARIZA.Friend MySocialInfo{get{ return this.mySocialInfo; }}

    string socialType;

    string curTabName;

    public List<QUARIZA.Friend> socialList { get; set; }

    protected override void PostOpen() {
    }
    protected override void PreClose() {
    }
    protected override void Init(UIWindow window) {
    }
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
    protected override void PreOpen() {
    }
    protected override void PostClose() {
    }
    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback)
    {
        // The invite-event switch follows the server's event setting.
        switchTab.Set(Net.Instance.GetSetting().Event_switch.Enable_invite_event);

        top_info = new TopMenuInfo(Message.Get("1056"));
        GetFriend(callback);
    }

    /// <summary>
    /// Loads the social friend list and then the player's own social profile, then calls back;
    /// the friend tabs call it again after a social login.
    /// </summary>
    public void GetFriend(Action callback)
    {
        // With an empty social type nothing is loaded, socialList and mySocialInfo keep their
        // earlier values, and callback runs at once.
        socialType = QUARIZAEx.GetSocialType();
        if(StringEx.IsNotEmpty(socialType))
        {
            var socialFriendCount = Net.Instance.GetSetting().Friend_setting.Social_registered_page_size;
            Net.Instance.GetDPFriends(res =>
            {
                socialList = res;

                // The blocker covers only the profile request, which starts after the friend list
                // arrives.
                NetSyncBlocker.ShowDP(this);
                Core.GetUser(socialType, result=>{
                    // Empty user data leaves the previous mySocialInfo in place, and callback
                    // still runs.
                    if(StringEx.IsNotEmpty(result.data))
                    {
                        mySocialInfo = JsonMapper.ToObject<QUARIZA.Friend>(result.data);
                    }
                    NetSyncBlocker.Hide(this);
                    callback.Call();
                });
            });
        }
        else
        {
            callback.Call();
        }
    }

    protected override void SetContents()
    {
        tabs.SetActiveTab("game_friend_tab");
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.TAB_POPUP;
    }

    public static void Open(Action<KakaoFriendPopup> callback = null)
    {
        PopupManager.Open<KakaoFriendPopup>(null, callback);
    }
}
