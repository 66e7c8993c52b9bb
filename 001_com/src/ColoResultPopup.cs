/*
 * Shows the result of one colosseum battle from the battle-done response passed as the seed: win
 * or loss styling, current and best win counts, and the clear reward if there is one. It also ends
 * the "stage_end" timed analytics event. When the auto-compete preference is on, it shows a
 * 5-second countdown and sets ColoSelectPopup.isAutoCompete so the select popup can start its own
 * countdown. Two timers run for that countdown, and either one can close the popup. StopAndClose
 * stops both before the popup closes by hand.
 */
using valvanor.ngui;
using UnityEngine;
using System;
using valvanor.scene;
using UnityEngine.UI;
using com.evlalix.network;

public class ColoResultPopup : PopupBase
{
    internal const string CONFIRM_BUTTON = "confirm_btn";
    public TexLoader rwdIcon;
    public UILabel rwdName;
    public UILabel winTxt;
    public UILabel bestWinTxt;
    public UILabel winCount;
    public UILabel bestWinCount;
    public UILabel resultTxt;
    public UILabel battleCounting;
    public UITexture shine;
    public ObjSwitch resultSwitch;
    public valvanor.util.IgnoreScaleTimer timer;
    valvanor.util.TimerControl timerCtl;
    MsgColosseumBattledoneResponse res;

    protected override void PostOpen()
    {

    }

    protected override void PreClose()
    {
    }

    protected override void Init(UIWindow window)
    {
        window.SetCallback(CONFIRM_BUTTON, StopAndClose);
    }

    protected override void OnFocusImpl(bool focus, object triggerObj){}

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        // Open passes the response as the seed; SetContents reads res directly.
        res = seed as MsgColosseumBattledoneResponse;
        callback.Call();
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }
    protected override void SetContents()
    {
        // The countdown label stays hidden unless StartTimerColo runs.
        battleCounting.SetActiveEx(false);
        StartCoroutine(CityScene.CheckIAM(0, 3600, "colosseum_result", this));


        bool win = MsgBattleReportEx.AmIWinner(res.Report);
        resultSwitch.Set(win);
        shine.color = win ? Color.white : new Color(0f, 0.5f, 1.0f);
        // A win with a non-empty reward uses message 5495, a win without one uses 8057, both with
        // the win count; a loss uses 5497.
        resultTxt.SetText(win ? res.Clear_reward != null && res.Clear_reward.Type_reward.IsNotEmpty() ? Message.Get("5495", res.Colosseum.Win_count) : Message.Get("8057", res.Colosseum.Win_count) : Message.Get("5497"));
        resultTxt.color = win ? new Color(1.0f, 0.5f, 0.0f) : new Color(0.0f, 0.5f, 1.0f);
        winTxt.color = win ? new Color(1f, 221f/255f, 178f/255f) : new Color(0f, 0.5f, 1f);
        bestWinTxt.color = win ? new Color(1f, 221f / 255f, 178f / 255f) : new Color(0f, 0.5f, 1f);


        winCount.SetMessage("5499", res.Colosseum.Win_count);
        bestWinCount.SetMessage("5499", res.Colosseum.Win_count_best);

        if (res.Clear_reward != null && res.Clear_reward.Type_reward.IsNotEmpty())
        {
            rwdIcon.SetRewardIcon(res.Clear_reward);
            rwdName.SetText(res.Clear_reward.Desc);
        }
        else
        {//이김시 보상 없음.
            rwdIcon.Clear();
            rwdName.SetText(string.Empty);
        }
        var dic = Net.Instance.setAndGetSwayParam();
        // The id sent is one below the win count; for example, Win_count 3 sends "2".
        dic.Add("id", (res.Colosseum.Win_count - 1).ToString());
        dic.Add("category", "colosseum");
        dic.Add("result", win ? "win" : "lose");
        Sway.trackTimedEventEnd("stage_end", dic);

        // The static flag set here is what ColoSelectPopup.OnAutoCompete checks before it starts
        // its automatic entry countdown.
        if (config.ex.GamePrefs.GetBool(PrefId.IS_AUTO_COMPETE))
        {
            StartTimerColo();
            ColoSelectPopup.isAutoCompete = true;
        }
    }

    /// <summary>
    /// timerCtl closes the popup after 5 seconds, and timer ticks once a second: the label shows 5,
    /// then 4, 3, 2, 1, and at 0 it stops and closes.
    /// </summary>
    void StartTimerColo()
    {
        float time;
        this.battleCounting.SetActiveEx(true);
        time = 5.0f;
        timerCtl = valvanor.util.TimerControl.CreateTimer(this.gameObject, OnCloseTimer, time);
        timerCtl.Begin();

        int count = 5;
        GameEx.SetMessage(this.battleCounting, "5569", (count));
        timer.SetTimerData(1, () =>
        {
            GameEx.SetMessage(this.battleCounting, "5569", (count = count - 1));
            if (count < 1)
            {
                timer.StopAllCoroutines();
                this.Close();
            }
        }, true);

        timer.Begin();
    }

    void OnCloseTimer()
    {
        this.Close();
    }

    protected override void SetContentsLazy()
    {
    }

    /// <summary>
    /// Both timers are stopped first so neither of them calls Close again after the popup is closed
    /// by hand.
    /// </summary>
    void StopAndClose()
    {
        if (!ObjectEx.IsNull(timerCtl))
            timerCtl.StopAllCoroutines();
        if (!ObjectEx.IsNull(timer))
            timer.StopAllCoroutines();
        this.Close();
    }

    public static void Open(MsgColosseumBattledoneResponse res, Action<ColoResultPopup> callback = null)
    {
        PopupManager.Open<ColoResultPopup>(res, callback);
    }
}
