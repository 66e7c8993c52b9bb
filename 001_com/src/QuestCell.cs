/*
 * Fills a general quest row from a MsgQuest and wires its buttons. A quest id starting with "M"
 * sets mainSwitch to its main-quest state. A completed quest shows the reward button, which asks
 * the server to complete the quest and then shows the reward popup, particle and sound. An
 * unfinished quest shows the navigator button only when the navigator table has a row for its
 * type. Several view references are null-checked, so prefabs without them can use the same class.
 */
using System;
using com.evlalix.effect;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;

public class QuestCell : UIGridCell
{
    public UILabel title;
    public UILabel count;
    public TexLoader rewardIcon;
    public UILabel reward;
    public UILabel desc;
    public UILabel detail;
    public UIButton rewardButton;
    public UIButton naviBtn;
    public TimerBar timer;
    public UIProgressBar gagueBar;
    public ObjSwitch mainSwitch;
    public ParticleLoader particle;
    public GameObject particleFocus;

    MsgQuest quest;

    protected override void InitCell(object val)
    {
        quest = val as MsgQuest;
        
        title.SetText(quest.Title);
        // The focus particle object is set back to hidden each time the cell is filled.
        particleFocus.SetActiveEx(false);
        // Only the first character is checked: "M101" counts as main and "D5" does not.
        // Substring(0,1) needs a non-empty id.
        bool mainQuest = quest.Quest_id.Substring(0,1) == "M";
        if (quest.Is_completed)
        {
            naviBtn.gameObject.SetActive(false);
            if(rewardButton != null)
            {
                rewardButton.gameObject.SetActive(true);
                rewardButton.SetCallback(OnRewardButton);
            }
        }
        else
        {
            NavigatorAction na = Singleton<NavigatorActionTable>.Instance.GetRow(quest.Quest_type.ToLower());
            if (na != null) {
                naviBtn.gameObject.SetActive(true);
                naviBtn.SetButtonActive(true, true);
                naviBtn.SetCallback(OnNaviButton);
            } else {
                naviBtn.gameObject.SetActive(false);
            }
            // Unfinished quests never show the reward button.
            rewardButton.SetActiveEx(false);
        }
        


        count.supportEncoding = true;
        count.SetText("[FF0000]{0:N0}[-] / {1}", quest.Acquired_val, quest.Dest_val_str);
        // Dest_val_str is parsed directly for the gauge, e.g. 7 of "20" gives 0.35.
        gagueBar.value = (float)quest.Acquired_val / float.Parse(quest.Dest_val_str);
        // With no reward, the icon is cleared and the label emptied, so no earlier reward stays on
        // the row.
        if (quest.Reward != null) {
            rewardIcon.SetRewardIcon(quest.Reward);
            reward.text = String.Format("{0} x{1}", quest.Reward.Name, quest.Reward.Value);
        } else {
            if (rewardIcon != null) rewardIcon.Clear();
            reward.SetText(string.Empty);
        }
        desc.SetText(quest.Desc);
        if (detail != null) {
            detail.SetText(quest.Quest_detail);
        }
        if (timer != null) {
            timer.Init(quest.GetQuestTimer());
        }
        if (mainSwitch != null) {
            // A true value means the quest id starts with "M".
            mainSwitch.Set(mainQuest);
        }
    }
    void OnRewardButton() {
        string quest_id = quest.Quest_id;
        // The response is not read; the popup shows this cell's stored quest reward.
        Net.Instance.CompleteQuest(quest_id, delegate(MsgQuestCompleteResponse res) {
            CompletePopup.OpenComplete(CompleteType.Reward, quest.Reward, null, null);
            if(particle != null)
            {
                particle.PlayUI(null);
            }
            Singleton<AudioTable>.Instance.Play("QuestPopup.complete");
        });
    }
    
    void OnNaviButton() {
        // The event carries the same lower-cased type that was used for the navigator table
        // lookup.
        EventComponent.SendEvent("navigator.guide", quest.Quest_type.ToLower());
    }
}
