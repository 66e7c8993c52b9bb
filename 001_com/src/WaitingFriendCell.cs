/*
 * A cell for one pending friend request. Accept and reject send the requester's id, and when
 * either completes the cell hides itself, its parent is repositioned and FriendPendingTab
 * refreshes.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class WaitingFriendCell : UIGridCell
{
    public FriendView friendView;
    public UIButton acceptButton;
    public UIButton rejectButton;
    public UIButton infoButton;

    MsgLegionMember data;

    protected override void InitCell(object val)
    {
        var friendData = val as FriendViewData;
        data = friendData.lordInfo;
        friendView.Init(friendData);
        acceptButton.SetCallback(OnAccept);
        rejectButton.SetCallback(OnReject);
        infoButton.SetCallback(OnInfoButton);
    }

    void OnAccept()
    {
        Net.Instance.AcceptFriend(data.Id, ()=>{
            ButtonCallback();
        });
    }

    void OnReject()
    {
        Net.Instance.RejectFriend(data.Id, ()=>{
            ButtonCallback();
        });
    }

    void OnInfoButton()
    {
        FriendInfoPopup.Open(data, FriendInfoPopup.INVITE_PROFILE.NONE);
    }

    /// <summary>
    /// The cell is hidden and the layout repositioned before the refresh, so the row disappears
    /// without waiting for the refreshed list.
    /// </summary>
    void ButtonCallback()
    {
        gameObject.SetActive(false);
        transform.Reposition();
        GetContainer<FriendPendingTab>().Refresh();
    }
}
