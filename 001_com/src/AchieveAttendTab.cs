/*
 * Attendance page of the rewards popup. GetContents requests attendance info from the server and
 * completes only in the response callback. SetContents then picks up to two upcoming rewards and
 * up to two further premium ones, and shows attendance progress. PreOpen and PostClose pair the
 * "attend" listener, so the tab refreshes while it is open.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

public class AchieveAttendTab : UITab {
    public UIGridLayout grid_next_rewards;
    public UIGridLayout grid_premium_rewards;
    public UIButton btn_detail;
    public UIButton btn_ok;
    public UIProgressBar bar;
    public UILabel labelPer;
    public ObjSwitch attend_switch;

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
        Net.Instance.GetAttendance(r=> {
            this.res = r;
            callback();
        });
    }
	
    protected override void SetContents() {
        // The switch is set from whether a reward can still be claimed.
        attend_switch.Set(!res.Can_get_reward);

        List<AchieveRewardCellData> cell = new List<AchieveRewardCellData>();
        List<AchieveRewardCellData> premiumCell = new List<AchieveRewardCellData>();
        // When Rewards is null, both grids and the bar are left as they were.
        if (res.Rewards != null) {
            for (int i = 0; i < res.Rewards.GetCount(); i++) {
                AchieveRewardCellData data = new AchieveRewardCellData();
                data.SetAttend(res.Rewards[i].Reward, res.Rewards[i].Is_premium, i+1);
                // Rewards are in day order, and i+1 is the day number. The first two unattended
                // days always go to the free grid. Only after it holds two are later premium days
                // added, up to two. With 3 days attended, days 4 and 5 fill the free grid, and the
                // next two premium days after that fill the premium grid.
                if (res.Attended_count < i+1 && cell.GetCount() < 2) {
                    //우선적으로 2개를 모두 채울경우 무료
                    cell.Add(data);
                } else if (res.Rewards[i].Is_premium && res.Attended_count < i+1 && cell.GetCount() == 2 && premiumCell.GetCount() < 2) {
                    //무료를 2개를 모두 채우지 못했다거나 혹은 첫번째와 두번째를 채우고 나면 그 다음부터 프리미엄
                    premiumCell.Add(data);
                }
            }
            grid_next_rewards.SetModel(this, cell);
            grid_premium_rewards.SetModel(this, premiumCell);

            bar.SetValue(res.Attended_count, res.Rewards.GetCount());
            // The bar value is a fraction and is scaled to a whole percentage, so 3 of 10 days
            // shows 30.
            labelPer.SetText("{0:N0}% {1}", bar.value * 100.0f, Message.Get("1918"));
        }
    }
    
	protected override void PreOpen() {
        EventComponent.RegisterListener("attend", Refresh);
	}

	protected override void PostClose() {
        EventComponent.DeregisterListener("attend", Refresh);
	}

    public void OnClose() {
        GetContainer<AchieveRewardsPopup>().Close();
    }

    public void OnAttendance() {
        PopupManager.OpenNow<AttendancePopup>(null, null, null);
    }
}
