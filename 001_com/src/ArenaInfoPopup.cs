/*
 * Opens the arena info popup with a back-button top menu titled by message 3159 and a chosen tab
 * active. Open passes the tab number as the seed, and GetContents unboxes it with an int cast to
 * select the tab before calling back.
 */
using UnityEngine;
using valvanor.unicore;
using System;

[RequireComponent(typeof(UIWindow))]
public class ArenaInfoPopup : PopupBase
{
    protected override void Init(UIWindow window)
    {
    }

    protected override void PreOpen () {
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy () {
    }

    protected override void GetContents(object seed, Action callback)
    {
        top_info = new TopMenuInfo(Message.Get("3159"));
        // The cast needs an int seed; Open supplies one, defaulting to tab 0.
        tabs.SetActiveTab((int)seed);
        callback();
    }

    protected override void SetContents()
    {
    }

    protected override void PostClose() {
    }
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.BACK_BUTTON;
    }

    public static void Open(int tabNo = 0, System.Action<ArenaInfoPopup> callback = null)
    {
        PopupManager.Open<ArenaInfoPopup> (tabNo, callback);
    }
}
