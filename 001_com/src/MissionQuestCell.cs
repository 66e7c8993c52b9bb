/*
 * Fills the mission quest row from a MsgMissionQuest: a fixed title message, description, a timer
 * or an info block, gold and food rewards, the drop reward and progress. The timer runs only when
 * the simple mission record has total_time set; otherwise timerInfo is shown in its place. The
 * progress label and bar appear only when the inner quest has dest_val_str set.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;

public class MissionQuestCell : UIGridCell
{
    public UILabel title;
    public UILabel desc;
    public UILabel detail;
    public TimerBar timer;
    public GameObject timerInfo;
    public UILabel goldReq;
    public UILabel foodReq;
    public UILabel labelCnt;
    public UIProgressBar bar;
    public TexLoader rewardIcon;
    public UILabel rewardType;
    public ObjSwitch resSwitch;
    MsgMissionQuest quest;

    protected override void InitCell(object val)
    {
        quest = val as MsgMissionQuest;
        
        title.SetText(Message.Get("5051"));
        desc.SetText(quest.Desc);
        detail.SetText(quest.Title);
        
        if(timer != null)
        {
            // No total_time means there is no timed run to count down, so the timer is hidden and
            // timerInfo is shown.
            if(!quest.Mission_quest_simple.__isset.total_time)
            {
                timer.gameObject.SetActive(false);
                timerInfo.SetActiveEx(true);
            }
            else
            {
                timer.Init(new TimerData(quest.Mission_quest_simple.Total_time, quest.Mission_quest_simple.Remain_time));
                timerInfo.SetActiveEx(false);
            }
            
        }
        goldReq.SetPlainNumber(quest.Reward_gold);
        foodReq.SetPlainNumber(quest.Reward_food);
        // Both rewards above zero select "all", and a single one selects its own name. When both
        // are zero, Set is not called and the switch keeps the state it already had.
        if (quest.Reward_gold > 0 && quest.Reward_food > 0)
        {
            resSwitch.Set("all");
        }
        else if (quest.Reward_gold > 0)
        {
            resSwitch.Set("gold");
        }
        else if (quest.Reward_food > 0)
        {
            resSwitch.Set("food");    
        }

        rewardIcon.SetRewardIcon(quest.Drop_reward);
        // A count above 1 is appended, e.g. "Gem + 3"; a single item shows only its name.
        if (quest.Drop_reward.Value > 1)
        {
            rewardType.SetText("{0} + {1}", quest.Drop_reward.Name, quest.Drop_reward.Value);
        }
        else
        {
            rewardType.SetText(quest.Drop_reward.Name);
        }
        if (quest.Quest.__isset.dest_val_str)
        {
            labelCnt.supportEncoding = true;
            labelCnt.SetText("[FF0000]{0:N0}[-] / {1}", quest.Quest.Acquired_val, quest.Quest.Dest_val_str);
            bar.gameObject.SetActive(true);
            // Here Dest_val_str is parsed as it stands, so it must be plain number text; 50 of
            // "200" gives 0.25.
            bar.value = (float)quest.Quest.Acquired_val / float.Parse(quest.Quest.Dest_val_str);   
        }
        else
        {
            labelCnt.SetText(string.Empty);
            bar.gameObject.SetActive(false);
        }
    }
    
}
