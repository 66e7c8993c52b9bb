/*
 * Grid cell for one replay entry in ReplayPopup: it shows the entry's foreword and title, colors
 * the title by cleared state, and reports clicks to the containing ReplayPopup.
 */
using UnityEngine;
using valvanor.ngui;

public class ReplayCell : UIGridCell
{
    const string CLEAR_COLOR = "8BBDFF";

    public UILabel indexLabel;
    public UILabel title;
    public UIButton button;

    string replayId;

    protected override void InitCell (object val)
    {
        var data = val as ReplayCellData;
        this.replayId = data.replayId;
        indexLabel.SetText(data.foreword);
        title.SetText(data.title);
        button.SetCallback(new EventDelegate.Callback(OnClickCell));
        // Uncleared entries stay gray; cleared ones use the CLEAR_COLOR hex value.
        Color color = Color.gray;
        if (data.isCleared) {
            Color.TryParseHexString (CLEAR_COLOR, out color);
        }
        title.color = color;
    }

    void OnClickCell ()
    {
        // ReplayPopup reads this cell's replay id to decide which scene to show.
        this.GetContainer<ReplayPopup> ().OnReplayCell (this);
    }
    
    public string GetReplayID ()
    {
        return this.replayId;
    }
}

public class ReplayCellData
{
    public string foreword;
    public string title;
    public string replayId;
    public bool isCleared;

    public ReplayCellData (string foreword, string title, string replayId, bool isCleared)
    {
        this.foreword = foreword;
        this.title = title;
        this.replayId = replayId;
        this.isCleared = isCleared;
    }
}
