/*
 * Fetches the first page of the player's social group chat rooms, with the page size taken from
 * the friend settings. It parses the JSON reply and shows the rooms in a grid, keeping a blocker
 * up while the request runs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;
using valvanor.ngui;

public class GroupInvitePopup : PopupBase
{
    // 스크롤 그리드
    public UIGridLayout groupGrid;

    // Data
    List<QUARIZA.ChatRoom> chatRooms;

    protected override void PostOpen() { }
    protected override void PreClose() { }
    protected override void PreOpen() { }
    protected override void PostClose() { }
    protected override void SetContentsLazy() { }
    protected override void Init(UIWindow window) { }
    protected override void OnFocusImpl(bool focus, object triggerObj) { }
    
    protected override void GetContents(object seed, Action callback)
    {
        int pageSize = Net.Instance.GetSetting().Friend_setting.Social_group_invitable_page_size;
        NetSyncBlocker.ShowDP(this);
        // Offset 0 means only the first page is ever requested.
        QUARIZA.Core.SocialMultiChatList(QUARIZAEx.GetSocialType(), 0, pageSize,
            result => {
                NetSyncBlocker.Hide(this);
                // With no data, chatRooms keeps its earlier value (null on the first open), and
                // the callback still runs.
                if (StringEx.IsNotEmpty(result.data))
                {
                    this.chatRooms = LitJson.JsonMapper.ToObject<List<QUARIZA.ChatRoom>>(result.data);
                }
                ActionEx.Call(callback);
           }
        );
    }
    protected override void SetContents()
    {
        this.groupGrid.SetModel(this, chatRooms);
    }

    /// <summary>
    /// Opens with no seed; the optional callback is handed to PopupManager.
    /// </summary>
    public static void Open(Action<GroupInvitePopup> callback = null)
    {
        PopupManager.Open<GroupInvitePopup>(null, callback);
    }
}
