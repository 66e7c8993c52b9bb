/*
 * Bounty-level page of the rewards popup, using the lord's villains level and the per-level reward
 * table from settings. It fills one grid with the next two reward levels above the lord's and a
 * second grid with up to two later premium levels. A bar shows the lord's level against the
 * maximum.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

public class AchieveLevelTab : UITab {
    public UIGridLayout grid_next_rewards;
    public UIGridLayout grid_premium_rewards;
    public UIButton btn_detail;
    public UIButton btn_ok;
    public UIProgressBar bar;
    public UILabel labelPer;
    public UILabel labelDesc;
    
    protected override void Init() {
        btn_detail.SetCallback(OnBounty);
        btn_ok.SetCallback(OnClose);
    }

    void OnEnable() {
    }

    void OnDisable() {
    }
    
    protected override void GetContents(object seed, Action callback) {
        callback();
    }
	
    protected override void SetContents() {
        List<AchieveRewardCellData> cell = new List<AchieveRewardCellData>();
        List<AchieveRewardCellData> premiumCell = new List<AchieveRewardCellData>();

        MsgLord lord = Net.Instance.GetLord();
        MsgSetting setting = Net.Instance.GetSetting();

        var rewards = setting.Villains_level_reward;
        labelDesc.SetText(Message.Get("5752", lord.Villains_level));
        for (int i = 0; i < rewards.GetCount(); i++) {
            AchieveRewardCellData data = new AchieveRewardCellData();
            // The title number is the position in the table, not the Level field.
            data.SetBountyLevel(rewards[i].Rewards, rewards[i].Is_premium, i+1);
            // Table order decides which rewards appear. At level 3 with table levels 1 to 10,
            // levels 4 and 5 fill the upper grid, then the first two premium entries above 5 fill
            // the lower one. Non-premium entries past the first two are skipped.
            if (lord.Villains_level < rewards[i].Level && cell.GetCount() < 2) {
                //우선적으로 2개를 모두 채울경우 무료
                cell.Add(data);
            } else if (rewards[i].Is_premium && lord.Villains_level < rewards[i].Level && cell.GetCount() == 2 && premiumCell.GetCount() < 2) {
                //무료를 2개를 모두 채우지 못했다거나 혹은 첫번째와 두번째를 채우고 나면 그 다음부터 프리미엄
                premiumCell.Add(data);
            }
        }
        grid_next_rewards.SetModel(this, cell);
        grid_premium_rewards.SetModel(this, premiumCell);

        bar.SetValue(lord.Villains_level, setting.Villains_level_max);
        // Level 3 of a maximum of 10 shows 30.
        labelPer.SetText("{0:N0}% {1}", bar.value * 100.0f, Message.Get("1918"));
    }

    protected override void PreOpen() {
	}

	protected override void PostClose() {
	}

    public void OnClose() {
        GetContainer<AchieveRewardsPopup>().Close();
    }

    public void OnBounty() {
        PopupManager.OpenNow<BountyRewardPopup>(null, null, null);
    }
}
