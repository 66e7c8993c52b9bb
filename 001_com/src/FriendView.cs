/*
 * Fills one friend cell with the player's level and name, how long ago they last logged in, and
 * their lead hero. It also shows the social name and picture when the social profile has a
 * non-empty id. FriendViewData pairs the player record with that profile.
 */
using UnityEngine;
using System;
using asset.ex;


public class FriendView : MonoBehaviour
{
    public HeroThumbnail heroThumbnail;
    public UILabel lordInfo;
    public UILabel legionName;
    public UILabel lastLoginTime;
    public GameObject socialObj;
    public UITexture socialTex;
    public UILabel socialName;

    MsgLegionMember lord;
    QUARIZA.Friend social;

    public void Init(FriendViewData data)
    {
        this.lord = data.lordInfo;
        this.social = data.socialInfo;

        lordInfo.SetLevel(this.lord.Level);
        // SetLevel writes the label first, and that text becomes the prefix for the name.
        lordInfo.SetText("{0} {1}", lordInfo.text, this.lord.Name);

        // The elapsed value is multiplied by TicksPerSecond, so ToHumanText receives ticks: 90
        // becomes 900,000,000.
        this.lastLoginTime.SetMessage("1064",TimeUtil.ToHumanText(LocalTime.LocalTimeToTimePassed(this.lord.Last_login_ago)*TimeSpan.TicksPerSecond, 2, null));
        heroThumbnail.SetLeadHero(this.lord.Head_hero);

        socialObj.SetActiveEx(StringEx.IsNotEmpty(social.id));
        if (StringEx.IsNotEmpty(social.id))
        {
            socialName.SetText(social.name);
            // 이미지 설정
            asset.ex.WebCache.Cache.GetTexture(social.picture, t =>
            {
                // The texture is applied only if the download returns one; otherwise the previous
                // texture stays.
                if (t != null)
                {
                    t.filterMode = FilterMode.Point;
                    this.socialTex.mainTexture = t;
                }
            });
        }
    }
}

public class FriendViewData
{
    public MsgLegionMember lordInfo;
    public QUARIZA.Friend socialInfo;
    public FriendViewData(MsgLegionMember m, QUARIZA.Friend social)
    {
        this.lordInfo = m;
        this.socialInfo = social;
    }
}
