/*
 * Shows a colosseum boast popup that compares the player's best colosseum win count with a
 * friend's and lets the player post a social message to that friend. GetContents reads the seed
 * data, requests the boast list from the game server, then fetches the player's own social
 * profile, and calls the callback only after both replies. SetContents reads the stored response,
 * the parsed profile and the seed fields. The boast button checks a per-friend cooldown kept in
 * game preferences and asks for confirmation. It then posts through the social service and, on
 * success, closes the popup, requests the reward and records the post time for that friend.
 */
using UnityEngine;
using valvanor.ngui;
using System.Collections.Generic;

using LitJson;

public class ColoBoastPopup : PopupBase
{
    const string CONFIRM_BTN = "confirm_btn";
    const string BOAST_BTN = "boast_btn";
    /// <summary>
    /// Cooldown length in minutes, compared against TotalMinutes in OnBoastButton.
    /// </summary>
    const int BOAST_COOL_MIN = 1;

    public GameObject rwdObj;
    public TexLoader rwdIcon;
    public UILabel rwdName;

    public TexLoader userThumb;
    public TexLoader friendThumb;

    public UILabel userWinCount;
    public UILabel friendWinCount;

    public UILabel userName;
    public UILabel friendName;

    public TweenPosition[] tweens;

    /// <summary>
    /// Boast list response stored by GetContents; its Reward decides whether the reward row is
    /// shown.
    /// </summary>
    MsgFriendBoastlistResponse res;

    QUARIZA.Friend targetDpInfo;
    QUARIZA.Friend userDpInfo;

    MsgSocialFriend userSocialFriend;
    MsgSocialFriend socialFriend;

    protected override void PostOpen()
    {
    }

    protected override void PreClose()
    {
    }

    protected override void PreOpen()
    {

    }

    protected override void PostClose()
    {

    }

    protected override void SetContentsLazy()
    {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {

    }

    protected override void Init(UIWindow window)
    {

        window.SetCallback(CONFIRM_BTN, Close);
        window.SetCallback(BOAST_BTN, OnBoastButton);
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        // The seed is expected to be a ColoBoastData; the target and the two social friend records
        // come straight from it.
        ColoBoastData data = seed as ColoBoastData;

        targetDpInfo = data.target;
        userSocialFriend = data.userSocialFriend;
        socialFriend = data.socialFriend;

        Net.Instance.GetBoastList((res) =>
            {
                this.res = res;
              
                // Blocks input while the profile request runs; the matching Hide is the first step
                // of its callback.
                NetSyncBlocker.ShowDP(this);
                QUARIZA.Core.GetUser(QUARIZAEx.GetSocialType(), (result) =>
                {
                    NetSyncBlocker.Hide(this);

                    // An empty data string leaves userDpInfo unchanged, yet SetContents still
                    // reads its picture and name.
                    if (result.data.IsNotEmpty())
                    {
                        userDpInfo = JsonMapper.ToObject<QUARIZA.Friend>(result.data);
                    }

                    callback.Call();
                });
            }
        );

    }

    protected override void SetContents()
    {
        // Each tween is rewound before playing, so reopening the popup replays the animation from
        // its start.
        tweens.ForEachEx(t => {
            t.ResetToBeginning();
            t.PlayForward();
            });

        // The texture arrives in a callback; a null texture falls back to the default thumbnail,
        // otherwise point filtering is set before it is assigned.
        asset.ex.WebCache.Cache.GetTexture(userDpInfo.picture, (t) =>
            {
                if (t == null)
                {
                    userThumb.SetDefaultThumb();
                }
                else 
                {
                    t.filterMode = FilterMode.Point;
                    userThumb.Target.mainTexture = t;
                }
            }
        );

        userWinCount.SetMessage("5499", userSocialFriend.Colosseum_win_count_best);
        userName.SetText(userDpInfo.name);

        asset.ex.WebCache.Cache.GetTexture(targetDpInfo.picture, (t) =>
            {
                if (t == null)
                {
                    friendThumb.SetDefaultThumb();
                }
                else 
                {
                    t.filterMode = FilterMode.Point;
                    friendThumb.Target.mainTexture = t;
                }
            }
        );

        friendWinCount.SetMessage("5499", socialFriend.Colosseum_win_count_best);
        friendName.SetText(targetDpInfo.name);

        // The reward row is hidden when the response has no reward, and the icon and name are
        // filled only when one exists.
        rwdObj.SetActiveEx(res.Reward != null);
        if (res.Reward != null)
        {
            rwdIcon.SetRewardIcon(res.Reward);
            rwdName.SetReward(res.Reward);
        }

    }

    void OnBoastButton()
    {
        // Cooldowns are stored as a dictionary from friend id to the DateTime ticks of the last
        // successful boast.
        Dictionary<string, long> boastCool = config.ex.GamePrefs.GetDictionary(PrefId.BOAST_COOL, (k) => k, (v) => long.Parse(v));

        if (boastCool.ContainsKey(targetDpInfo.id))
        {
            long time = boastCool.Get(targetDpInfo.id);

            System.DateTime now = new System.DateTime(System.DateTime.Now.Ticks);
            // Example with BOAST_COOL_MIN of 1: a boast recorded at 12:00:00 and a press at
            // 12:00:45 gives 0.75 minutes, so the warning shows; a press at 12:01:30 gives 1.5
            // minutes and passes.
            System.TimeSpan timeSpan = now.Subtract(new System.DateTime(time));

            if (timeSpan.TotalMinutes > BOAST_COOL_MIN)
            {
                // An expired entry is removed and saved before confirming, so the friend has no
                // entry until the next successful post adds a fresh one.
                boastCool.Remove(targetDpInfo.id);
                config.ex.GamePrefs.SetDictionary(PrefId.BOAST_COOL, boastCool, "/");

                OpenConfirmPopup();
            }
            else
            {
                MessagePopup.OpenMessage("WARNING", "6145","OK");
            }
        }
        else
        {
            OpenConfirmPopup();
        }
    }

    void OpenConfirmPopup()
    {
        // The post is sent only when the confirm popup reports OK; any other result does nothing.
        ConfirmPopup.OpenRaw(Message.Get("WARNING"), Message.Get("6143", targetDpInfo.name), Message.Get("OK"),
            (p) =>
            {
                if (p.IsOk())
                {
                    SendBoastMessage();
                }
            }
        );
    }

    void SendBoastMessage()
    {
        string authUrl = Net.Instance.GetSetting().Url_setting.Facebook_url; 
        string desc = Message.Get("7971",userDpInfo.name,socialFriend.Name);
        string name = Message.Get("7970");

        // The image URL joins the client info's cdn entry with a fixed path.
        string imgUrl = string.Format("{0}/facebook/colosseum/colosseum_boast.jpg", QUARIZA.Core.ClientInfo["cdn"]);

        NetSyncBlocker.ShowDP(this);

        QUARIZA.Core.SocialGamePostRequest(QUARIZAEx.GetSocialType(), targetDpInfo.id, authUrl, name, Message.Get("7978"), desc, imgUrl,
            (QUARIZA.Result r) =>
            {
                NetSyncBlocker.Hide(this);

                // For any status other than OK, the status name is looked up as a message key and
                // shown, and no cooldown is stored.
                if (r.status == QUARIZA.DPStatusCode.OK)
                {
                    Close();

                    // The cooldown timestamp is written inside the reward reply, after the post
                    // has succeeded and the popup has closed.
                    Net.Instance.GetBoastReward(socialFriend.Lord_id, (MsgFriendBoastResponse res) =>
                        {
                            Dictionary<string, long> boastCool = config.ex.GamePrefs.GetDictionary(PrefId.BOAST_COOL, (k) => k, (v) => long.Parse(v));
                            boastCool.Add(targetDpInfo.id, System.DateTime.Now.Ticks);

                            config.ex.GamePrefs.SetDictionary(PrefId.BOAST_COOL, boastCool, "/");
                        }
                    );
                }
                else
                {
                    string desc1 = Message.Get(r.status.ToString());
                    ConfirmPopup.OpenMessage("WARNING",desc1, "OK", (p) => { });
                }
            }
        );
    }

	/// <summary>
	/// Opens the popup through the popup manager; the optional callback is typed to receive the
	/// popup.
	/// </summary>
	public static void Open(ColoBoastData data, System.Action<ColoBoastPopup> callback = null)
	{
        PopupManager.Open<ColoBoastPopup>(data, callback);
	}
}
