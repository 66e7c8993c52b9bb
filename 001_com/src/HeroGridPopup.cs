/*
 * Popup that lists heroes gained from picks. The static Open keeps one result per card id and
 * turns each into a thumbnail entry that opens hero details on click. A single entry skips the
 * grid and opens HeroDetailPopup directly. Otherwise PopupManager opens this popup with the list
 * as its seed, GetContents stores it, and SetContents hands it to heroGrid.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using valvanor.ngui;


[RequireComponent(typeof(UIWindow))]
public class HeroGridPopup : PopupBase
{

    public UIGridLayout heroGrid;

    protected override void Init(UIWindow window)
    {
        Window.AddCallback(CLOSE, Close);
    }

    protected override void PreOpen()
    {

    }

    protected override void PreClose()
    {

    }

    protected override void PostOpen()
    {

    }

    protected override void SetContentsLazy()
    {

    }

    /// <summary>
    /// Set in GetContents and read in SetContents; GetContents must run first.
    /// </summary>
    IEnumerable<HeroThumbnailCellData> data;
    protected override void GetContents(object seed, Action callback)
    {
        data = seed as IEnumerable<HeroThumbnailCellData>;
        callback.Invoke();
    }
    protected override void SetContents()
    {
        heroGrid.SetModel(this, data);
    }

    protected override void PostClose()
    {

    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {

    }

    public static void Open(IEnumerable<MsgPickResult> pick, Action<HeroGridPopup> callback = null)
    {
        Dictionary<string, MsgPickResult> pickMap = new Dictionary<string, MsgPickResult>();
        List<MsgPickResult> picks = new List<MsgPickResult>();
        foreach (MsgPickResult pickRes in pick)
        {
            // A merged hero takes precedence over the picked one, both here and when building the
            // entries.
            MsgHero hero = pickRes.Merged_hero != null ? pickRes.Merged_hero : pickRes.Picked_hero;
            if (pickMap.ContainsKey(hero.Card_id))    // 이미 해당 카드 pick 했으면
            {
                // For picks A1, B, A2 of cards A, B, A, A1 is removed, leaving B, A2. A repeated
                // card appears once, at its latest position.
                picks.Remove(pickMap[hero.Card_id]);  // 하나만 보여줌
            }
            picks.Add(pickRes);    // 뽑은 카드 추가중
            pickMap[hero.Card_id] = pickRes; // map에 저장
        }

        List<HeroThumbnailCellData> data = new List<HeroThumbnailCellData>();
        foreach (MsgPickResult pickRes in picks)
        {
            MsgHero hero = pickRes.Merged_hero != null ? pickRes.Merged_hero : pickRes.Picked_hero;
            data.Add(new HeroThumbnailCellData(hero, OnClickHero));
        }

        // With exactly one hero the grid popup never opens.
        if (data.Count == 1)
        {
            HeroDetailPopup.Open(data[0].hero, true, true, delegate(HeroDetailPopup p)
                {
                    // The caller's callback receives null instead of a HeroGridPopup on this path.
                    callback.Call(null);
                });
        }
        else
        {
            PopupManager.Open<HeroGridPopup>(data, callback);
        }
    }

    /// <summary>
    /// Opens the same detail popup as the single-hero path but with false as the third argument.
    /// </summary>
    static void OnClickHero(HeroThumbnailCell cell)
    {
        HeroDetailPopup.Open(cell.GetHero(), true, false);
    }
}
