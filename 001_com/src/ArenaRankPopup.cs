/*
 * Opens the legion ranking popup. Open wraps the rank type in ArenaRankPopupData as the seed, and
 * GetContents stores it. SetContents then sets tab 0 to the paged ALL list and tab 1 to the ME
 * view.
 */
using UnityEngine;
using valvanor.unicore;
using System;

[RequireComponent(typeof(UIWindow))]
public class ArenaRankPopup : PopupBase
{
    private ArenaRankPopupData data;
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
        data = seed as ArenaRankPopupData;
        callback();
    }

    /// <summary>
    /// SetRankerType resets each tab's rankStart, so every SetContents starts both tabs over, with
    /// ALL back at rank 1.
    /// </summary>
    protected override void SetContents()
    {
        (tabs.GetTab(0) as ArenaGuildRankTab).SetRankerType (RANKER_TYPE.ALL);
        (tabs.GetTab(1) as ArenaGuildRankTab).SetRankerType (RANKER_TYPE.ME);
    }

    protected override void PostClose() {
    }
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open(RANK_TYPE rank_type, System.Action<ArenaRankPopup> callback = null)
    {
        PopupManager.Open<ArenaRankPopup>(new ArenaRankPopupData(rank_type), callback);
    }
}

/// <summary>
/// Seed for ArenaRankPopup that carries the requested rank type.
/// </summary>
public class ArenaRankPopupData {
    public RANK_TYPE rank_type;

    public ArenaRankPopupData(RANK_TYPE rank_type) {
        this.rank_type = rank_type;
    }
}
