/*
 * Grid cell and its data for the achievement reward pages. Each tab builds one
 * AchieveRewardCellData per row through one of the Set methods. InitCell then shows its title, its
 * premium marker and a nested grid of its rewards.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;

public class AchieveRewardCell : UIGridCell {
    public UIGridLayout rewardGrid;
    public UILabel labeTitle;
    public GameObject objPremium;

    protected override void InitCell(object o) {
        // o is expected to be an AchieveRewardCellData; anything else leaves data null.
        AchieveRewardCellData data = o as AchieveRewardCellData;
        labeTitle.SetText(data.title);
        rewardGrid.SetModel(this, data.rewards);
        objPremium.SetActiveEx(data.is_premium);
    }
}

public class AchieveRewardCellData {
    public List<MsgReward> rewards;
    public bool is_premium;
    public string title;
    
    public void SetAttend(MsgReward reward, bool is_premium, int number) {
        this.rewards = new List<MsgReward>();
        this.rewards.Add(reward);
        this.title = string.Format(Message.Get("5744", number));
        this.is_premium = is_premium;
    }

    public void SetBountyLevel(List<MsgReward> rewards, bool is_premium, int number) {
        // Keeps the caller's list itself, so later changes to that list show in this cell.
        this.rewards = rewards;
        this.title = string.Format(Message.Get("5753", number));
        this.is_premium = is_premium;
    }

    public void SetLeague(MsgReward reward, bool is_premium, string name) {
        this.rewards = new List<MsgReward>();
        // A league without a reward gets an empty list, so the cell's reward grid shows nothing.
        if (reward != null) {
            this.rewards.Add(reward);
        }
        this.title = string.Format(Message.Get("5757", name));
        this.is_premium = is_premium;
    }

    public void SetVip(List<MsgReward> inRewards, bool is_premium, string name) {
        this.rewards = new List<MsgReward>();
        // Merges rewards with the same Id into one entry whose Value is the sum, so two of 100 and
        // one of 50 with the same Id become one of 250. The first occurrence is added as its
        // Clone() result, and later matches are summed into that copy rather than into the input
        // items.
        foreach (MsgReward reward in inRewards) {
            bool addReward = false;
            foreach (MsgReward inReward in this.rewards) {
                if (inReward.Id == reward.Id) {
                    inReward.Value += reward.Value;
                    addReward = true;
                    break;
                }
            }
            if (!addReward) {
                MsgReward setInReward = reward.Clone() as MsgReward;
                this.rewards.Add(setInReward);
            }
        }
        this.title = name;
        this.is_premium = is_premium;
        
    }
}
