/*
 * Opens the lord ranking popup, whose two ArenaRankTab tabs are set once in Init. Tab 0 gets the
 * paged ALL list and tab 1 the player's ME view, with tab 1 shown first. The popup uses a
 * back-button top menu titled by message 2833 and is opened with a null seed.
 */
using UnityEngine;
using valvanor.unicore;
using com.evlalix.network;
using System;

[RequireComponent(typeof(UIWindow))]
public class ArenaLordRankPopup : PopupBase
{
    private ArenaRankPopupData data; 
    protected override void Init(UIWindow window)
    {
        (tabs.GetTab(0) as ArenaRankTab).SetRankerType (RANKER_TYPE.ALL);
        (tabs.GetTab(1) as ArenaRankTab).SetRankerType (RANKER_TYPE.ME);
        // The ME tab is the one shown when the popup opens.
        tabs.SetActiveTab(1);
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

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.BACK_BUTTON;
    }

    protected override void GetContents(object seed, Action callback)
    {
        top_info = new TopMenuInfo(Message.Get("2833"));
        callback();
    }

    protected override void SetContents()
    {
    }

    protected override void PostClose() {
    }
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open (System.Action<ArenaLordRankPopup> callback = null)
    {
        PopupManager.Open<ArenaLordRankPopup>(null, callback);
    }
}
