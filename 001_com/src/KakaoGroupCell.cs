/*
 * A lazy grid cell for one chat room, showing a byte-truncated room name, the member count and the
 * room picture, with an invite button. Invites are limited per day by two PrefId values, a stored
 * day and a count, and the count is raised only after the player confirms.
 */
using System;
using System.Collections.Generic;
using QUARIZA;
using UnityEngine;
using valvanor;
using valvanor.ngui;
using asset.ex;
using asset;
using System.Text;
using com.evlalix.network;


public class KakaoGroupCell : UILazyGridCell
{
    private const int NAME_BYTE_MAX = 46;
    public UIButton inviteBtn;
    public UILabel roomName;
    public UILabel memberCounting;
    public TexLoader socialThumb;
    ChatRoom room;

    protected override void InitData(object val)
    {
        this.room = (ChatRoom)val;
    }

    protected override void InitCell()
    {
        // A name longer than NAME_BYTE_MAX bytes in Encoding.Default is cut to its first 46 bytes,
        // decoded back, and given "..." at the end.
        if(System.Text.Encoding.Default.GetByteCount(room.name) > NAME_BYTE_MAX)
        {
            byte[] buf = System.Text.Encoding.Default.GetBytes(room.name);
            string displayName = System.Text.Encoding.Default.GetString(buf, 0, NAME_BYTE_MAX);
            roomName.SetText(displayName.Insert(displayName.Length, "..."));
        }
        else
        {
            roomName.SetText(room.name);
        }
        memberCounting.SetMessage("5892", room.memberCount);

        inviteBtn.SetCallback(OnInviteButton);

        WebCache.Cache.GetTexture(room.picture, (t)=>{
            if(t == null)
                TexLoaderEx.SetDefaultThumb(socialThumb);
            else
            {
                t.filterMode = FilterMode.Point;
                socialThumb.Target.mainTexture = t;
            }
        }
        , 20000);
    }

    private void OnInviteButton()
    {
        // Only the day of the month is stored; when it differs from today, the count is reset to 0
        // and today is stored.
        var today = DateTime.Now.Day;
        var prefDay = PrefId.GROUP_INVITATION_DAY.GetInt(0);
        int prefCount = 0;
        if(today == prefDay)
        {
            prefCount = PrefId.GROUP_INVITATION_COUNT.GetInt(0);
        }
        else
        {
            PrefId.GROUP_INVITATION_COUNT.SetInt(0);
            PrefId.GROUP_INVITATION_DAY.SetInt(today);
        }

        // 설정값 만큼 허용 횟수
        if(prefCount < Net.Instance.GetSetting ().Friend_setting.Social_group_invitable_limit)
        {
            ConfirmPopup.OpenRaw(Message.Get("WARNING"),
            Message.Get("6144", room.name), Message.Get("OK"), (p) =>
            {
                if (p.IsOk())
                {
                    // The count is written as the value read before the popup opened plus one,
                    // right after the request is sent and before its result is known.
                    SendInviteMessage();

                    // 사용했던 횟수 증가
                    PrefId.GROUP_INVITATION_COUNT.SetInt(prefCount + 1);
                }
            } );
        }
        else
        {
            MessagePopup.OpenMessage ("4", "6140", "OK");
        }
    }

    /// <summary>
    /// Sends a multi-chat message with an empty template id and no variables. Status 0 shows a
    /// notice and disables the invite button; any other status shows the text stored under that
    /// code.
    /// </summary>
    private void SendInviteMessage()
    {
        var socialType = QUARIZAEx.GetSocialType();
        var templateId = string.Empty;
        var variable = new Dictionary<string, string>();

        NetSyncBlocker.ShowDP(this);
        QUARIZA.Core.SocialMultiChatMessageRequest(socialType, room.id, templateId, variable, res =>
        {
            NetSyncBlocker.Hide(this);
            if(res.status == 0)
            {
                Notice.ShowRawText(Message.Get("6150"));
                inviteBtn.SetButtonActive(false);
            }
            else
            {
                var errMsg = Message.Get(res.status.ToString());
                PopupManager.OpenNow<MessagePopup> (new MessagePopupData (Message.Get ("WARNING"), errMsg, Message.Get ("OK"), NGUIText.Alignment.Center));
            }
        });
    }
}
