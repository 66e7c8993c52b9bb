/*
 * Shows the single main quest taken from the alert data. GetContents stores Main_quest, moves the
 * popup's tab cursor to this tab's button, updates the new mark and then calls back. SetContents
 * fills the labels, or sets questSwitch to its empty state when there is no main quest. The new
 * mark is lit whenever a main quest is stored, and the hotkey replays the tutorial start talk.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.effect;
using com.evlalix.network;

public class QuestMainTab : UITab
{
    public UIProgressBar dailyGauge;
    public ObjSwitch questSwitch;
    public ParticleLoader particle;
    public UILabel title;
    public UILabel count;
    public TexLoader rewardIcon;
    public UILabel reward;
    public UILabel desc;
    public UILabel subTitle;
    public UILabel needLvl;
    public UIButton rewardButton;
    public UIButton naviBtn;
    public TimerBar timer;
    public UIProgressBar gagueBar;
    public UIButton hotKey;
    MsgQuest quest;


    /// <summary>
    /// Only the hotkey callback is wired here.
    /// </summary>
    protected override void Init()
    {
        hotKey.SetCallback(OnHotkey);
    }
    void OnEnable()
    {
        // This uses the quest from the last GetContents; before any fetch it is null and the mark
        // stays off.
        SetNewMark();
    }

    void OnDisable()
    {
    }


    protected override void GetContents(object seed, System.Action callback)
    {
        quest = Net.Instance.GetAlert().Main_quest;
        GetContainer<QuestPopup>().SetTabCursor(tabButton.transform);

        SetNewMark();
        // The callback is called only after quest has been stored, so the contents step that
        // follows can read it.
        callback();
    }

    protected override void SetContents()
    {
        if (quest != null)
        {
            questSwitch.Set(true);
            title.SetText(quest.Title);
            count.supportEncoding = true;
            count.SetText("[FF0000]{0:N0}[-] / {1}", quest.Acquired_val, quest.Dest_val_str);
            // The target string is parsed as a plain number; 4 of "8" gives 0.5.
            gagueBar.value = (float)quest.Acquired_val / float.Parse(quest.Dest_val_str);

            if (quest.Reward != null)
            {
                rewardIcon.SetRewardIcon(quest.Reward);
                reward.text = string.Format("{0} x{1}", quest.Reward.Name, quest.Reward.Value);
            } else {
                if (rewardIcon != null) rewardIcon.Clear();
                reward.SetText(string.Empty);
            }

            desc.SetText(quest.Desc);
            // The level requirement shows only above level 1. It is red when it exceeds the lord's
            // Villains_level and green otherwise, e.g. need 10 at level 8 is red.
            if (quest.Need_lv > 1)
            {
                needLvl.gameObject.SetActive(true);
                needLvl.SetText("[000000]{0}[-]   [{1}]{2}[-]", Message.Get("5345"), quest.Need_lv > Net.Instance.GetLord().Villains_level ? "FF0000" : "00FF00", GameEx.ToLevelString(quest.Need_lv));
            }
            else
            {
                needLvl.gameObject.SetActive(false);
            }

            if (subTitle != null) {
                subTitle.SetText(quest.Quest_detail);
            }
            if (timer != null) {
                timer.Init(quest.GetQuestTimer());
            }
            
        }
        else
        {
            questSwitch.Set(false);
        }
    }

   
    protected override void PreOpen()
    {
    }


    protected override void PostClose()
    {
    }
    void SetNewMark() {
        // The mark is on exactly when a main quest is stored.
        SetNewMark(quest != null);
    }
    void OnNaviButton() {
        EventComponent.SendEvent("navigator.guide", quest.Quest_type.ToLower());
    }

    void OnHotkey()
    {
        Singleton<TutorialManager>.Instance.ReplayStartTalk();
    }
}
