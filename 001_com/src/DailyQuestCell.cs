/*
 * Fills one grid row from the MsgQuest handed to InitCell: title, detail, reward icon, a progress
 * count and gauge, and a reward label. The reward label shows a VIP bonus share only when the
 * quest type is DAILY_QUEST and the player's VIP bonus rate is above zero. A completed quest shows
 * the reward button, whose handler asks the server to complete the quest and then opens the reward
 * popup, plays the particle if one is set and plays a sound. An unfinished quest shows the
 * navigator button only when the navigator table has a row for its lower-cased type. GetData
 * returns the stored quest, which QuestTab uses to match cells by quest id.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.effect;
using com.evlalix.network;

public class DailyQuestCell : UIGridCell
{
    const string TYPE_DAILY_QUEST = "DAILY_QUEST";
    public UILabel title;
    public UILabel subTitle;
    public UILabel vipDesc;
    public UILabel count;
    public TexLoader rewardIcon;
    public UILabel rewardValue;
    public UIButton rewardButton;
    public UIButton naviBtn;
    public UIProgressBar gagueBar;
    public ParticleLoader particle;

    MsgQuest quest;

    protected override void InitCell(object val)
    {
        quest = val as MsgQuest;

        title.SetText(quest.Title);
        subTitle.SetText(quest.Quest_detail);
        rewardIcon.SetRewardIcon(quest.Reward);
        
        double vipBonusPer = Net.Instance.GetVip().Daily_quest_reward_bonus;
        // Every non-digit is stripped from Dest_val_str, so "1,000" becomes "1000"; the same
        // digits are both printed as the target and parsed for the gauge.
        string value = System.Text.RegularExpressions.Regex.Replace(quest.Dest_val_str, @"\D", string.Empty);
        // Encoding must be on so the [FF0000]...[-] tags colour the acquired value instead of
        // printing as text.
        count.supportEncoding = true;
        count.SetText("[FF0000]{0}[-] / {1}", quest.Acquired_val, value);
        // The gauge is acquired over target, e.g. 3 of "10" gives 0.3.
        gagueBar.value = (float)quest.Acquired_val / float.Parse(value);
        
        if (quest.Quest_type == TYPE_DAILY_QUEST && vipBonusPer > 0f)
        {
            vipDesc.SetActiveEx(true);
            int totalAmount = quest.Reward.Value;
            // Reward.Value is treated as already including the bonus, so dividing by (1 + rate)
            // recovers the base amount and the difference is the bonus. Example: 150 at rate 0.5
            // gives 150 / 1.5 = 100, so the label reads "Name x 150(+50)". The int cast truncates
            // any fraction.
            int amount = (int)((double)totalAmount / (1f + vipBonusPer));
            
            string format = "{0} x [00FF00]{1}[-](+{2})";
            rewardValue.supportEncoding = true;
            rewardValue.SetText(format, quest.Reward.Name, totalAmount, totalAmount - amount);
        }
        else
        {
            vipDesc.SetActiveEx(false);
            rewardValue.SetText("{0} x {1}", quest.Reward.Name, quest.Reward.Value);
        }
        // A finished quest swaps the navigator button for the reward button.
        if (quest.Is_completed) {
            naviBtn.gameObject.SetActive(false);
            rewardButton.gameObject.SetActive(true);
            rewardButton.SetCallback(OnRewardButton);
        } else {
            // The navigator table is keyed by the lower-cased quest type; with no row, the quest
            // has no guide and its button stays hidden.
            NavigatorAction na = Singleton<NavigatorActionTable>.Instance.GetRow(quest.Quest_type.ToLower());
            if (na != null) {
                naviBtn.gameObject.SetActive(true);
                naviBtn.SetButtonActive(true, true);
                naviBtn.SetCallback(OnNaviButton);
            } else {
                naviBtn.gameObject.SetActive(false);
            }
            rewardButton.gameObject.SetActive(false);
        }
    }

    public MsgQuest GetData()
    {
        return quest;
    }

    void OnRewardButton() {
        string quest_id = quest.Quest_id;
        // The response is not read; the popup shows the reward from the quest stored in this cell.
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
        EventComponent.SendEvent("navigator.guide", quest.Quest_type.ToLower());
    }
}
