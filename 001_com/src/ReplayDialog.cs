/*
 * Talk dialog that plays a list of TalkData as a replay, reusing TalkDialog's talk handling. Open
 * wraps the talks and a localized skip label in ReplayDialogData. GetContents stores that data,
 * and SetContents starts the talk and relabels the skip button, closing the dialog when there are
 * no talks. The skip button and the end of the talk both close it.
 */
using UnityEngine;
using System.Collections.Generic;
using config.ex;
using valvanor.log;

public class ReplayDialog : TalkDialog 
{
    ReplayDialogData data;

    protected override void Init(UIWindow window) {
        base.Init (window);
        window.SetCallback("skip", () => Close());
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, System.Action callback) {
        this.data = seed as ReplayDialogData;            
        callback.Call();
    }

    protected override void SetContents() {
        if (data != null && data.talks.GetCount() > 0) {
            InitTalk(data.talks, null);
        } else {
            Assert.Fail(this, "Null TalkData List coming");
            Close();
        }
        var o = GetButtonObject("skip");
        var label = o.GetComponentInChildren<UILabel>();
        label.SetText(data.skipText);
    }

    protected override void PostClose() {
    }

    public override void Skip() {
        base.Skip ();
    }

    protected override void End ()
    {
        this.Close ();
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open(List<TalkData> talks, System.Action<ReplayDialog> callback = null) {
        PopupManager.Open<ReplayDialog>(new ReplayDialogData(talks, Message.Get("3283")), callback);
    }

    public static void OpenCityGuide (CityId city)
    {

    }

    public static void OpenCityGuideForTheFirstTime (CityId city)
    {
        // The pref key is the CITY_GUIDE name followed by the city; once the tutorial is over the
        // guide counts as opened and no flag is written.
        bool opened = GamePrefs.GetBool (PrefId.CITY_GUIDE.ToString() + city.ToString(), false) || Singleton<TutorialManager>.Instance.IsOver();
        if (!opened) {
            // The flag is written before the guide opens, so a later call for the same city is
            // skipped.
            GamePrefs.SetBool (PrefId.CITY_GUIDE.ToString() + city, true);
            OpenCityGuide (city);
        }
    }
}

class ReplayDialogData {
    public readonly List<TalkData> talks;
    public readonly string skipText;

    public ReplayDialogData(List<TalkData> talks, string skipText) {
        this.talks = talks;
        this.skipText = skipText;
    }
}
