/*
 * Shows one raid reward row in a grid. RaidRewadSet carries the reward kind, its reward list and a
 * hit count, and RaidRewardCell.InitCell picks a layout by that kind. A basic set shows the lord's
 * name with the hit count, plus the gold and food amounts found by GetReward. Every other kind
 * shows the first reward's title and item.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.log;
using UnityEngine;

public class RaidRewadSet {
    public E_RAID_REWARD_TYPE eType;
    public List<MsgReward> listRewards;
    public int hitCount;

    public enum E_RAID_REWARD_TYPE {
        E_REWARD_BASIC = 0,
        E_REWARD_SPECIAL,
        E_REWARD_PERIODIC_CLEAR,
        E_REWARD_PERIODIC_DAMAGE,
    }
}

public class RaidRewardCell : UIGridCell {
    public static readonly Loggerx log = LogManager.GetLogger(typeof(RaidRewardCell));

    public valvanor.scene .ObjSwitch rewardSwitch;
    public UILabel name;
    public UILabel food;
    public UILabel gold;

    public RewardItem item;

    protected override void InitCell(System.Object val) {
        RaidRewadSet rewardSet = (RaidRewadSet)val;
        // Only E_REWARD_BASIC (0) takes this branch; the kinds with values 1, 2 and 3 all fall to
        // the else layout.
        if (rewardSet.eType == RaidRewadSet.E_RAID_REWARD_TYPE.E_REWARD_BASIC) {
            rewardSwitch.Set ("basic");
            name.SetText (Message.Get ("ATTACK_ROUND", Net.Instance.GetLord ().Name, rewardSet.hitCount));
            MsgReward gain = GetReward (rewardSet, "GOLD");
            // When there is no GOLD or FOOD entry, that label is left as it was.
            if (gain != null) {
                this.gold.SetNumber (gain.Value);
            }
            gain = GetReward (rewardSet, "FOOD");
            if (gain != null) {
                this.food.SetNumber (gain.Value);
            }
        } else {
            rewardSwitch.Set ("special");
            // Only index 0 is shown, so any further rewards in the list are not displayed in this
            // layout.
            MsgReward gain = rewardSet.listRewards.Get (0);
            name.SetText (gain.Title);
            item.SetReward (gain);
        }
    }

    /// <summary>
    /// Scans in list order and returns the first reward whose Type_reward equals type by ordinal
    /// string comparison, or null when nothing matches or the list is empty.
    /// </summary>
    protected MsgReward GetReward(RaidRewadSet rewardSet, string type) {
        for (int i = 0; i < rewardSet.listRewards.Count; i++) {
            MsgReward gain = rewardSet.listRewards.Get (i);
            if (gain.Type_reward == type) {
                return gain;
            }
        }
        return null;
    }
}
