/*
 * A tutorial talk popup. The seed is a talk id whose lines come from TutorialTalkTable and are
 * passed to the TalkDialog base through InitTalk; End closes the popup. On close,
 * TutorialManager.EndAction is told the talk id, either directly or after a follow-up main quest
 * popup closes, depending on postAction.
 */
using valvanor.ngui;
using valvanor.scene;
using System;
using UnityEngine;
using com.evlalix.network;

/// <summary>
/// Continuous text dialog.<br/>
/// ex) Take turn to show own dialogues.<br/>
/// Use <see cref="postAction"/> to provide an optional action after the dialog.
/// </summary>
public class TutorialDialog : TalkDialog
{
    string talkId;

    protected override void Init(UIWindow window) { base.Init(window); }

    void SkipTutorial()
    {
        Close();
    }

    protected override void PreOpen() {}

    protected override void PostOpen() { }

    protected override void SetContentsLazy() {}

    protected override void GetContents(object seed, Action callback)
    {
        talkId = seed as string;
        callback.Call();
    }

    protected override void SetContents() 
    {
        InitTalk(Singleton<TutorialTalkTable>.Instance.GetList(talkId));
    }

    protected override void PreClose()
    {
        // Handles the close when postAction is set; PostClose covers the empty case, so each close
        // reaches EndAction through one of the two hooks.
        if(postAction.IsNotEmpty())
        {
            // The end popup opens only when the manager holds a cleared quest, and the start popup
            // only when the alert has a main quest. Otherwise the tag falls through to an
            // immediate EndAction.
            if (postAction.Equals(TAG_MAINPOPUP) && Singleton<TutorialManager>.Instance.cleared_quest != null)
            {
                PopupManager.OpenNow<MainQuestEndPopup>(Singleton<TutorialManager>.Instance.cleared_quest, (popup => {
                    Singleton<TutorialManager>.Instance.EndAction(talkId);
                }));
            }
            else if (postAction.Equals(TAG_MAINSTARTPOPUP) && Net.Instance.GetAlert().Main_quest != null)
            {
                PopupManager.OpenNow<MainQuestStartPopup>(Net.Instance.GetAlert().Main_quest, (popup => {
                    Singleton<TutorialManager>.Instance.EndAction(talkId);
                }));
            }
            else
            {
                Singleton<TutorialManager>.Instance.EndAction(talkId);
            }
        }
    }

    protected override void PostClose() 
    {
        if (postAction.IsEmpty())
        {
            Singleton<TutorialManager>.Instance.EndAction(talkId);
        }
    }

    #region Static
    public static void Open(TutorialActionTableInfo action, Action<TutorialDialog> callback = null)
    {
        // Uses the action's param as the talk id.
        PopupManager.Open<TutorialDialog>(action.param, callback);
    }

    public static void Open(string talkId, Action<TutorialDialog> callback = null) {
        PopupManager.Open<TutorialDialog>(talkId, callback);
    }
    #endregion

    public override void Skip()
    {
        base.Skip();
    }

    protected override void End()
    {
        Close();
    }

    public override PopupLayer GetLayer() { return PopupLayer.PRIORITY1; }

    public override TopMenu.UI_MODE GetUiMode() { return TopMenu.UI_MODE.HIDE; }

    protected override void OnFocusImpl(bool focus, object triggerObj){}
}
