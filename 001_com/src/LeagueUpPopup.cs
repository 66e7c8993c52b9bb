/*
 * Popup shown when the lord reaches a new league. GetContents invalidates the alerts and fetches
 * them again before contents are set. SetContents looks up the lord's current league in settings
 * and shows its icon, title, name, premium marker and single reward. The animation played in
 * SetContentsLazy reveals the next button when it finishes. Next closes this popup and opens the
 * achievement rewards on the league tab.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class LeagueUpPopup : PopupBase
{
    public UIGridLayout gridReward;
    public UILabel labelTitle;
    public UILabel labelName;
    public TexLoader texLeague;
    public Animation anim;

    public GameObject obj_next;
    public GameObject obj_premium;

    private MsgAuthAttendrewardResponse res;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(CLOSE, RequestClose);
        window.AddCallback("ok_btn", RequestClose);
        window.AddCallback("next_btn", OnNext);
    }

    protected override void PreOpen()
    {
        obj_next.SetActiveEx(false);
        // Hides next and rewinds the animation, so each opening starts from the first frame with
        // the button hidden.
        anim.Rewind();
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
        anim.PlayEx(delegate(string s) { obj_next.SetActiveEx(true); });
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        Net.Instance.InvalidateAlert();
        Net.Instance.RefreshAlert(delegate (MsgAuthAlertResponse alert) {
            callback.Call();
        });
    }

    protected override void SetContents()
    {
        MsgSetting setting = Net.Instance.GetSetting();
        MsgLord lord = Net.Instance.GetLord();
        MsgLeague leagueData = null;
        // Stops at the first league whose id matches the lord's. With no match, the labels keep
        // their previous text and the reward grid gets an empty list.
        foreach (MsgLeague league in setting.Leagues)
        {
            if (league.Id == lord.League)
            {
                texLeague.SetLeagueIcon(league.Type_league);
                labelTitle.SetText(Message.Get("5761", league.Name));
                labelName.SetText(Message.Get("5764", league.Name));
                obj_premium.SetActiveEx(league.Is_premium);
                leagueData = league;
                break;
            }
        }
        List<MsgReward> list = new List<MsgReward>();
        if (leagueData != null)
        {
            list.Add(leagueData.Reward);
        }
        gridReward.SetModel(this, list);
    }

    private void RequestClose()
    {
        // Close requests are ignored while the window's Animation component is playing.
        if(GetComponent<Animation>().isPlaying)
        {
            return;
        }
        Close();
    }

    private void OnNext()
    {
        Close();
        AchieveRewardsPopup.Open(AchieveRewardsTab.LEAGUE, delegate(AchieveRewardsPopup popup) { });
    }
    protected override void PostClose()
    {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }
    public static void Open(System.Action<LeagueUpPopup> callback)
    {
        PopupManager.Open<LeagueUpPopup>(null, callback);
    }

    public static void Open()
    {
        Open(delegate (LeagueUpPopup p) { });
    }
}
