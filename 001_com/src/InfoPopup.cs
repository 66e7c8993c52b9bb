/*
 * Shows a description and a grid of heroes grouped by grade for a list of card ids. Open packs the
 * ids and text into an InfoPopupData seed, and GetContents stores it. SetContents sorts the ids
 * into grade groups and hands them to heroListGrid.
 */
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// <para>Info popup</para>
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class InfoPopup : PopupBase
{
    public valvanor.ngui.UIGridLayout heroListGrid;

    public UILabel labelDesc;

    InfoPopupData data;
    MsgHero hero;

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

    protected override void GetContents(object seed, System.Action callback)
    {
        this.data = seed as InfoPopupData;
        callback();
    }

    protected override void SetContents()
    {
        labelDesc.SetText(data.desc);

        List<InfoPopupHeroListCellData> list = new List<InfoPopupHeroListCellData>();
        List<string> legend = new List<string>();
        List<string> epic = new List<string>();
        List<string> special = new List<string>();
        List<string> rare = new List<string>();
        List<string> normal = new List<string>();
        // Card ids whose grade is not one of the five names checked below are dropped. Ids keep
        // their input order inside each group.
        foreach (string card_id in data.card_ids)
        {
            string gradeId = (string)HeroGrade.ParseEx(card_id);
            if (gradeId.Equals("LEGEND")) { legend.Add(card_id); }
            else if (gradeId.Equals("EPIC")) { epic.Add(card_id); }
            else if (gradeId.Equals("SPECIAL")) { special.Add(card_id); }
            else if (gradeId.Equals("RARE")) { rare.Add(card_id); }
            else if (gradeId.Equals("NORMAL")) { normal.Add(card_id); }
        }
        // Groups are added in the fixed order LEGEND, EPIC, SPECIAL, RARE, NORMAL, and empty
        // groups are skipped. Example: ids a (RARE), b (LEGEND), c (RARE) give two entries, LEGEND
        // [b] then RARE [a, c].
        if (legend.IsNotEmpty()) { list.Add(new InfoPopupHeroListCellData(legend, "LEGEND")); }
        if (epic.IsNotEmpty()) { list.Add(new InfoPopupHeroListCellData(epic, "EPIC")); }
        if (special.IsNotEmpty()) { list.Add(new InfoPopupHeroListCellData(special, "SPECIAL")); }
        if (rare.IsNotEmpty()) { list.Add(new InfoPopupHeroListCellData(rare, "RARE")); }
        if (normal.IsNotEmpty()) { list.Add(new InfoPopupHeroListCellData(normal, "NORMAL")); }

        // The grid receives one entry per non-empty grade; if no id has a matching grade, the list
        // is empty.
        heroListGrid.SetModel(this, list);
    }

    protected override void PostClose()
    {
    }		

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    static public void Open(List<string> card_ids, string desc, System.Action<InfoPopup> callback=null)
    {
        PopupManager.Open<InfoPopup>(new InfoPopupData(card_ids, desc), callback);
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }
}

/// <summary>
/// Both fields are set once by the constructor. card_ids holds the caller's list reference as
/// given.
/// </summary>
public class InfoPopupData
{
    public List<string> card_ids;
    public string desc;

    public InfoPopupData(List<string> card_ids, string desc)
    {
        this.card_ids = card_ids;
        this.desc = desc;
    }
}
