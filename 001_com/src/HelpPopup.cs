/*
 * Shows a numbered list of help lines for either a building or a plain message key, and can offer
 * a replay of a city guide. Open packs the building and text into a HelpPopupData seed for
 * PopupManager. GetContents keeps that seed for SetContents, which picks the source text and
 * splits it on newlines. SetContents then hands one HelpTextCellData per non-empty line to the
 * grid, which builds a HelpTextCell from each. Replay reads the stored building again, so it
 * depends on the seed kept by GetContents.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIWindow))]
public class HelpPopup : PopupBase
{
    public valvanor.ngui.UIGridLayout grid;
    public UIScrollView scrollView;
    public UIButton replayButton;
    public UIButton ok_btn;

    HelpPopupData data;

    /// <summary>
    /// Buttons are wired once: Replay starts the city guide and OK closes the popup.
    /// </summary>
    protected override void Init(UIWindow window) {
        replayButton.SetCallback(Replay);
        ok_btn.SetCallback(Close);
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
        // A seed of any other type leaves data null.
        data = seed as HelpPopupData;
        callback.Invoke();
    }

    protected override void SetContents() {
        string text;
        // A set building takes precedence and txt is ignored; the text is the building type's
        // "_INFO" message, so type "X" reads message "X_INFO".
        if (data.building != null)
        {
            text = Message.Get(data.building.Type_building + "_INFO");

            var id = CityId.GetCityFromBuilding(data.building.Type_building);
            var talkTable = TutorialTalkTable.Instance.GetList("T_Talk-" + id);

            // Exactly one of Replay and OK is shown: Replay when the building's city has tutorial
            // talk lines, OK otherwise.
            replayButton.SetActiveEx(talkTable.IsNotEmpty());
            ok_btn.SetActiveEx(!talkTable.IsNotEmpty());
        }
        else
        {
            text = Message.Get(data.txt);

            replayButton.SetActiveEx(false);
            ok_btn.SetActiveEx(true);
        }

        string[] strTexts;

        // Empty pieces are skipped and numbering counts only kept lines, so "a\n\nb" gives cell 1
        // "a" and cell 2 "b".
        strTexts = text.Split('\n');

        List<HelpTextCellData> list = new List<HelpTextCellData>();
        int cnt = 0;

        foreach (var item in strTexts)
        {
            if (item.Length > 0)
            {
                cnt++;
                list.Add(new HelpTextCellData(cnt, item));
            }
        }

        grid.SetModel(this, list);
    }
    protected override void PostClose() {
    }

    void Replay() {
        // Only the building path shows the Replay button, so data.building is set here; a null
        // city opens nothing.
        var city = CityId.GetCityFromBuilding(data.building.Type_building);

        if (city != null)
        {
            ReplayDialog.OpenCityGuide(city);
        }
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    // statics
    public static void Open(MsgBuilding building, string text, System.Action<HelpPopup> callback = null) {
        PopupManager.Open<HelpPopup>(new HelpPopupData(building, text), callback);
    }


}



/// <summary>
/// Seed carrying a building, a message key or both; a non-null building wins in SetContents.
/// </summary>
public class HelpPopupData
{
    public MsgBuilding building;
    public string txt;

    public HelpPopupData(MsgBuilding building, string text)
    {
        this.building = building;
        this.txt = text;
    }
}

/// <summary>
/// Grid cell for one help line, showing its number with a trailing period, so 3 shows as "3.".
/// </summary>
public class HelpTextCell : valvanor.ngui.UIGridCell
{
    public enum ChatCellType
    {
        Normal,
        BattleReport,
        ClientInfo,
    }

    public UILabel labelText;
    public UILabel labelNumber;

    protected override void InitCell(object val)
    {
        var data = val as HelpTextCellData;

        labelText.SetText(data.text);
        labelNumber.SetText("{0}.", data.number);
    }

}

public class HelpTextCellData
{
    public int number;
    public string text;

    public HelpTextCellData(int number, string text)
    {
        this.number = number;
        this.text = text;
    }


}
