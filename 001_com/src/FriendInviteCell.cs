/*
 * Shows a recommended or searched player with a button that sends a friend request. The button
 * starts enabled and is disabled once the server accepts the request.
 */
using UnityEngine;
using valvanor.ngui;

using LitJson;
using com.evlalix.network;

public class FriendInviteCell : UIGridCell {
    public FriendView friendView;
    public UIButton sendButton;
    MsgLegionMember lord;

    protected override void InitCell(object val) {
        FriendViewData data = val as FriendViewData;
        lord = data.lordInfo;
        friendView.Init(data);
        UIButtonEx.SetButtonActive(sendButton, true, true);
        UIButtonEx.SetCallback(sendButton, OnSend);
    }

    void OnSend() {
        // send invite envoy
        Net.Instance.ApplyFriend(lord.Id, delegate() {
            // set button inactive
            UIButtonEx.SetButtonActive(sendButton, false, true);
        }, null);
    }
}
