/*
 * Orders invite cells so friends who accept messages come first, sorted by name. Friends who don't
 * accept messages compare equal among themselves and follow.
 */
using System.Collections;

public class FacebookInviteComparer : IComparer {
    public int Compare(object a, object b){
        FacebookInviteCellData fa=a as FacebookInviteCellData;
        FacebookInviteCellData fb=b as FacebookInviteCellData;

        if((!fa.dpFriend.isAllowedMsg) && (!fb.dpFriend.isAllowedMsg))
            return 0;
        if(!fa.dpFriend.isAllowedMsg)
            return 1;
        if(!fb.dpFriend.isAllowedMsg)
            return -1;

        string x=fa.dpFriend.name;
        string y=fb.dpFriend.name;

        return x.CompareTo(y);
    }


}
