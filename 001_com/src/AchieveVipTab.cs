/*
 * VIP page of the rewards popup, built from cached lord, settings and VIP data. It shows points
 * toward the next VIP level and names the lord's current level. One grid holds the next two VIP
 * levels above the current one, and a second holds up to two later premium ones. Each row lists
 * that level's merged achievement rewards.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

public class AchieveVipTab : UITab {
    public UIGridLayout grid_next_rewards;
    public UIGridLayout grid_premium_rewards;
    public UIButton btn_detail;
    public UIButton btn_ok;
    public UIProgressBar bar;
    public UILabel labelPer;
    public UILabel labelDesc;
    public UILabel labelVip;
    private MsgAuthAttendinfoResponse res;
    
    protected override void Init() {
        btn_detail.SetCallback(OnAttendance);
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

        List<MsgVip> vipGroup = Net.Instance.GetAllVip();
        MsgVip vipNext = Net.Instance.GetVip();
        // Progress is the lord's points against the need of the VIP returned by GetVip, shown both
        // as a bar and as "points / need".
        bar.SetValue(lord.Vip_point, vipNext.Need_point);
        labelPer.SetText("{0:N0} / {1:N0}", lord.Vip_point, vipNext.Need_point);

        // If no VIP matches the lord's id, the description and name labels keep their previous
        // text.
        foreach (var vip in vipGroup) {
            if (vip.Id == lord.Vip_id) {
                labelDesc.SetText(Message.Get("5760", vip.Name));
                labelVip.SetText(vip.Name);
                break;
            }
        }

        // A VIP id that is not an integer counts as 0, for the lord and for each entry alike.
        int vipSet;
        if(int.TryParse(lord.Vip_id, out vipSet)) {
            vipSet = int.Parse(lord.Vip_id);
        } else {
            vipSet = 0;
        }

        foreach (var vipGroup2 in vipGroup) {
            AchieveRewardCellData data = new AchieveRewardCellData();
            data.SetVip(vipGroup2.Achieve_rewards, vipGroup2.Achieve_reward_is_premium, vipGroup2.Name);
            int vipCompare;
            if(int.TryParse(vipGroup2.Id, out vipCompare)) {
                vipCompare = int.Parse(vipGroup2.Id);
            } else {
                vipCompare = 0;
            }
            // Unlike the league tab, only levels with ids above the lord's qualify, taken in list
            // order. At VIP 2 with ids 0 to 10, levels 3 and 4 fill the upper grid, and the first
            // two premium levels after 4 fill the lower one.
            if (vipSet < vipCompare && cell.GetCount() < 2) {
                //현재 포지션보다 낮은 포지션인데 2개를 채우지 못하면 위에 보여주고
                cell.Add(data);
            } else if (vipGroup2.Achieve_reward_is_premium && vipSet < vipCompare && cell.GetCount() == 2 && premiumCell.GetCount() < 2) {
                //프리미엄일때 현재 포지션보다 낮은 포지션인데 무료가 2개(2개는 무료에서 다 채우므로)를 채우고, 프리미엄을 2개를 채우지 못했으면 하단에 보여준다.
                premiumCell.Add(data);
            }
        }
        grid_next_rewards.SetModel(this, cell);
        grid_premium_rewards.SetModel(this, premiumCell);
    }
    
	protected override void PreOpen() {
	}

	protected override void PostClose() {
	}

    public void OnClose() {
        GetContainer<AchieveRewardsPopup>().Close();
    }

    public void OnAttendance() {
        // The detail button opens the VIP info popup with no seed.
        PopupManager.OpenNow<VipInfoPopup>(null, null, null);
    }
}
