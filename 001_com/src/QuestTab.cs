/*
 * Lists quests of the type set in tabType, one tab type per instance, and refreshes when
 * "quest.changed" is raised. GetContents fetches the quest list and moves the popup cursor.
 * SetContents fills the grid or shows the empty state, sets the daily timer and gauge when a
 * dailyTimer is assigned, and rewrites reward labels on VIP bonus quests. SetNewMark fetches the
 * list again and lights the mark when any quest of this type is completed. For the time-limited
 * tab, an event quest alert also lights the mark.
 */
using UnityEngine;
using System;
using System.Collections;
using valvanor.ngui;
using System.Collections.Generic;
using valvanor.scene;
using com.evlalix.network;

public class QuestTab : UITab
{
    public UIGridLayout grid;
    public QuestType tabType;
    public TimerBar dailyTimer;
    public UIProgressBar dailyGauge;
    public UIScrollView scrollView;
    public ObjSwitch questSwitch;
    public GameObject lockedObj;
    public GameObject defaultObj;


    MsgQuestListResponse res;

    protected override void Init()
    {
        RegisterEvent("quest.changed", Refresh);
    }

    void OnEnable()
    {
        SetNewMark();
    }

    void OnDisable()
    {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
            this.res = res;
            GetContainer<QuestPopup>().SetTabCursor(tabButton.transform);
            callback();
        });
    }

    protected override void SetContents()
    {
        // The stored response is filtered to this tab's quest type.
        IList<MsgQuest> list = res.GetQuests(tabType);
        questSwitch.Set(list.IsNotEmpty());
        if (list.IsNotEmpty())
        {
            UIGridModel model = new UIGridModel(this, list);
            grid.SetModel(model);
            if (scrollView != null) {
                scrollView.ResetPosition();
            }


            // 일일과제 남은시간
            if (dailyTimer != null) {
                // With expires_in 3600 and started_ago 600, the timer gets (3000, 3600).
                dailyTimer.Init(new TimerData(res.Daily_fixed_expires_in - res.Daily_fixed_started_ago, res.Daily_fixed_expires_in));
                // The gauge copies the timer's progress at setup time.
                dailyGauge.value = dailyTimer.GetData().GetProgress();
            }

            // VIP 보상아이템 체크
            MsgVip vip = Net.Instance.GetVip();
            double vipBonusPer = vip.Daily_quest_reward_bonus;
            if( vipBonusPer > 0f)
            {
                // Every DailyQuestCell is checked once per VIP quest id, and matching cells are
                // found by comparing GetData().Quest_id.
                for (int i = 0; i < res.Vip_reward_quest_ids.Count; ++i) 
                {
                    grid.ForEach<DailyQuestCell>( cell=>{
                       if (cell.GetData().Quest_id == res.Vip_reward_quest_ids[i]) {
                            int totalAmount = cell.GetData().Reward.Value;
                            // Here the bonus is the reward value times the rate, e.g. 150 at 0.5
                            // gives +75 and the label reads "x 150(+75)". This overwrites the
                            // label that DailyQuestCell set, which included the reward name.
                            int amount = (int)((double)totalAmount * vipBonusPer);
                            cell.rewardValue.SetText("x [00FF00]{0}[-](+{1})", totalAmount, amount);
                        }
                        return true;
                    });
                }
            }
        }

        // The mark is refreshed even when the list is empty, so it can switch off.
        SetNewMark();
    }

   
    protected override void PreOpen()
    {
        SetNewMark();
    }


    protected override void PostClose()
    {
    }
    
    void SetNewMark()
    {
        // The mark is based on a fresh GetQuests callback, not on the stored res.
        Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
            if( newMark != null)
            {
                List<MsgQuest> list = res.GetQuests(tabType);
                if (list.IsNotEmpty())
                {
                	// The mark is on when at least one quest of this type is completed.
                	newMark.SetActive(list.Filter(q=>q.Is_completed).IsNotEmpty());
                    // The time-limited tab also lights the mark for an event quest alert when no
                    // quest is completed.
                    if (tabType == QuestType.TimeLimited && !newMark.activeSelf)
                    {
                        if (Net.Instance.GetLord().Alert.Has_event_quest)
                        {
                            newMark.SetActive(true);
                        }
                    }
                } else {
                    newMark.SetActive(false);
                }
            }
        });
        
    }
}
