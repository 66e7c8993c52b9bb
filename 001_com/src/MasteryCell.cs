/*
 * One mastery slot. Init reads a MsgHeroBead, fills the level, progress and hero details, sets the
 * clear, close and new marks from the state flags, tints the slot's line textures and keeps the
 * callback. A click turns the toggle on and reports this cell to the callback.
 */
using UnityEngine;
using System;
using valvanor.ngui;

public class MasteryCell : MonoBehaviour
{
    public string master_id;
    public UIButton button;
    public UIToggle toggle;
    public UILabel labelName;
    public UILabel labelDestLv;
    public UILabel labelPer;
    public TexLoader texCard;
    public HeroGradeView star;
    public UIProgressBar bar;
    public GameObject selectFrame;
    public GameObject clearMark;
    public GameObject closeMark;
    public GameObject newMark;
    public Transform texLine;

    Action<MasteryCell> callback;
    public MsgHeroBead master;
	
	public void Init(object seed, bool isNew, bool isProceed, bool isClear, System.Action<MasteryCell> callback) {

        master = seed as MsgHeroBead;
        labelDestLv.SetNumber(master.Dest_level);
        bar.SetValue(master.Curr_level, master.Dest_level);
        // The percentage is the bar value truncated, so 0.756 shows 75%.
        labelPer.SetText("{0}%", (int)(bar.value * 100));
        labelName.SetText( master.Hero_name);
        texCard.SetHeroThumbnail(master.Card_id);
        star.SetGrade(master.Hero_grade);

        button.SetCallback(OnClickCallback);

        toggle.value = false;
        clearMark.SetActiveEx(isClear);
        newMark.SetActiveEx(isNew);
        // A cleared cell shows the clear mark and hides the close mark. Otherwise the close mark
        // shows when the cell is not in progress, and an in-progress cell with Curr_level at or
        // above Dest_level forces the new mark on even when isNew is false.
        if (!isClear)
        {
            closeMark.SetActiveEx(!isProceed);

            if (isProceed)
            {
                if (master.Curr_level >= master.Dest_level)
                {
                    newMark.SetActiveEx(true);
                }
            }
        }
        else
        {
            closeMark.SetActiveEx(false);
        }

        // Every UITexture under texLine is tinted gold when cleared and dark blue otherwise.
        // MasteryTab sets texLine to the slot's position transform.
        if (texLine != null)
        {
            var t = texLine.GetComponentsInChildren<UITexture>();
            if (t != null)
            {
                if (isClear)
                {
                    foreach (var item in t)
                    {
                        item.color = new Color(1.0f, (196.0f / 255.0f), (40.0f / 255.0f));
                    }
                }
                else
                {
                    foreach (var item in t)
                    {
                        item.color = new Color((30.0f / 255.0f), (35.0f / 255.0f), (65.0f / 255.0f));
                    }
                }
            }
        }

        this.callback = callback;
    }

    private void OnClickCallback()
    {
        // The toggle is set before the callback, so the selection shows before the popup updates.
        toggle.value = true;
        ActionEx.Call(this.callback, this);
    }
}
