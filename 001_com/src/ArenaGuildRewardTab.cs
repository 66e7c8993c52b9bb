/*
 * Shows the legion battle reward tab with a daily view and a season view. The two buttons switch
 * view_switch, the limit label and the countdown, and the button of the current view is made
 * inactive. Init opens the day view, and GetContents stores the player's legion from GetMyLegion
 * before continuing.
 */
using UnityEngine;
using valvanor.scene;
using valvanor.ngui;
using com.evlalix.network;

//  레이드전 보상 리스트 '정보' 탭
public class ArenaGuildRewardTab : UITab
{
    public UIGridLayout reward_grid_win;
    public UIGridLayout reward_grid_lose;
    public UIGridLayout reward_grid_season;
    public UILabel labelRank;
    public TimerBar timer;
    public UILabel labelLimit;
    public UILabel labelDesc;
    public UILabel labelBonus;
    public ObjSwitch view_switch;
        
    private MsgLegionSingle legion;
    private string BTN_DAY = "btn_day";
    private string BTN_SEASON = "btn_season";
    protected override void Init()
    {
        buttons.SetCallback(BTN_DAY, OnDay);
        buttons.SetCallback(BTN_SEASON, OnSeason);
        // The tab starts on the day view.
        OnDay();
    }

    protected override void PreOpen() {
    }

    protected override void GetContents (object seed, System.Action callback) {
        Net.Instance.GetMyLegion ((res)=>{
            legion = res.Legion_single;
            callback();
        }, null);
    }

    protected override void SetContents()
    {
    }

    protected override void PostClose()
    {
    }

    /// <summary>
    /// The day view counts down to the lord's next legion matching, while OnSeason counts down to
    /// the next season instead.
    /// </summary>
    private void OnDay(){
        view_switch.Set ("day");
        labelLimit.SetText (Message.Get ("2529"));
        buttons.GetButton(BTN_DAY).SetButtonActive(false);
        buttons.GetButton(BTN_SEASON).SetButtonActive(true);
        timer.Init (new TimerData(Net.Instance.GetLord ().Next_legion_matching_starts_in));
    }

    private void OnSeason(){
        view_switch.Set ("season");
        labelLimit.SetText (Message.Get ("4889"));
        buttons.GetButton(BTN_DAY).SetButtonActive(true);
        buttons.GetButton(BTN_SEASON).SetButtonActive(false);
        timer.Init (new TimerData(Net.Instance.GetLord ().Next_season_starts_in));
    }
}
