/*
 * Cells for a friends list that show each friend's picture, best colosseum win streak, and a
 * marker when the entry is the player's own. ColoSocialData pairs the server friend record with
 * the QUARIZA.Friend that supplies the picture. ColoSocialComparer orders entries by best win
 * count, highest first. Tapping a cell fetches that lord's info and opens FriendInfoPopup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class ColoSocialCell : UILazyGridCell
{
    public UILabel winCount;
    public UILabel myWinCount;
    public TexLoader socialThumb;
    public ObjSwitch mineSwitch;
    public UIButton button;
    MsgSocialFriend socialFriend;
    QUARIZA.Friend dpFriend;

    protected override void InitData(object val)
    {
        ColoSocialData data = val as ColoSocialData;
        socialFriend = data.socialFriend;
        dpFriend = data.dpFriend;
    }

    protected override void InitCell()
    {
        // Loads the picture through the web cache; a null texture falls back to the default
        // thumbnail.
        asset.ex.WebCache.Cache.GetTexture(dpFriend.picture, (t) =>
        {
            if (t == null)
            {
                socialThumb.SetDefaultThumb();
            }
            else
            {//크기가 들쑥날쑥..
                t.filterMode = FilterMode.Point;
                socialThumb.Target.mainTexture = t;
            }
        }, 20000);

        button.SetCallback(OnCellSelected);
        GameEx.SetMessage(winCount, "5499", socialFriend.Colosseum_win_count_best);
        GameEx.SetMessage(myWinCount, "5499", socialFriend.Colosseum_win_count_best);

        // Marks the entry when its lord id is the current player's.
        mineSwitch.Set(socialFriend.Lord_id == Net.Instance.GetLord().Id);
    }

    void OnCellSelected()
    {
        List<string> ids = new List<string>();
        ids.Add(socialFriend.Lord_id);
        // Only the first member of the response is passed to FriendInfoPopup.
        Net.Instance.GetLordInfo(ids, (List<MsgLegionMember> res) => 
        {
            FriendInfoPopup.Open(new FriendInfoPopupData(res.GetFirst(), FriendInfoPopup.INVITE_PROFILE.GUILD, dpFriend));
        });
    }
}

public class ColoSocialData
{
    public MsgSocialFriend socialFriend;
    public QUARIZA.Friend dpFriend;

    public ColoSocialData(MsgSocialFriend sf, QUARIZA.Friend df)
    {
        this.socialFriend = sf;
        this.dpFriend = df;
    }
}

public class ColoSocialComparer : IComparer
{
    public int Compare(object a, object b)
    {
        ColoSocialData l, r;
        l = a as ColoSocialData;
        r = b as ColoSocialData;

        // Subtracts left from right so higher counts sort first; for example, l = 3 and r = 8 give
        // 5, which places l after r.
        return r.socialFriend.Colosseum_win_count_best - l.socialFriend.Colosseum_win_count_best;
    }
}
