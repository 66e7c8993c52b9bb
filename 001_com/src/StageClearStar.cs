/*
 * Star displays and star-reward UI for exploration areas. StageClearStar fills a three-slot grid
 * with lit and unlit stars. StarRewardGauge groups an area's star rewards by their numeric Id,
 * treated as the star count each reward needs, hands each group to a StarRewardCell and shows
 * progress toward the highest Id. A cell that is reached but unclaimed calls back into the gauge,
 * which requests the reward from Net and refreshes itself with the new Last_star_reward; other
 * cells open StarProceedPopup with that tier's rewards and progress. StarRewardPopup only lists a
 * given set of reward gains.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

public class StageClearStar : MonoBehaviour {
    const int STAGE_CLEAR_STAR = 3;

	public UIGridLayout grid;
    
	/// <summary>
	/// For example, num=2 gives lit, lit, unlit; zero or less leaves all three unlit, and 3 or more
	/// lights all.
	/// </summary>
	public void SetStar(int num) {
		int targetStarNum = STAGE_CLEAR_STAR;

		List<StarCellData> list = new List<StarCellData>();

		for(int i=0; i<targetStarNum; i++) {
			StarCellData data = new StarCellData();
			data.val = i < num;
			data.setNo = 0;

			list.Add(data);
		
		} 

		grid.SetModel(this, list);

	}
    
}


// 스타 보상
public class StarProceedPopup : PopupBase {
    public UIGridLayout grid;
    public UIProgressBar bar;
    public UILabel labelBar;
    
	
    protected override void Init(UIWindow window) {
		window.AddCallback("ok_btn", Close);
    }
        
    protected override void PreOpen() {	
    }
    
    protected override void PostOpen() {
    }
    
    protected override void PreClose() {
    }

    protected override void PostClose() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
    
    private StarProceedPopupData data;
	protected override void GetContents(object seed, Action callback) {
		data = seed as StarProceedPopupData;
		callback.Call();
	}
	
    /// <summary>
    /// Lists the Reward of each entry and shows a bar of clear_stars out of max, with the same
    /// numbers as text.
    /// </summary>
    protected override void SetContents() {
		List<MsgReward> rwd = new List<MsgReward>();
		foreach(MsgEventReward eventRwd in data.rewards) {
			rwd.Add(eventRwd.Reward);
		}
		
		grid.SetModel(this, rwd);
		grid.RefreshContents();
		
		bar.SetValue(data.clear_stars, data.max);
		labelBar.SetText("{0} / {1}", data.clear_stars, data.max);
    }
    
    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }
    
    public static void Open(StarProceedPopupData data, Action<StarProceedPopup> callback=null) {
        PopupManager.Open<StarProceedPopup>(data, callback);
    }
}


public class StarProceedPopupData {
      public List<MsgEventReward> rewards;
      
      public int clear_stars;
      public int max;


      public StarProceedPopupData(List<MsgEventReward> rewards, int clear_stars, int max) {
          this.clear_stars = clear_stars;
          this.max = max;
          this.rewards = rewards;
          
      }
}

public class StarRewardCell : UIGridCell {
    public UIButton button;
    public ObjSwitch switch_reward;

    private string event_id;
    
    bool able;

    private List<MsgEventReward> rewards;
    
    /// <summary>
    /// Receives the group of rewards that share one Id. The first entry's Id, parsed as an int, is
    /// compared with the area response: at or below Last_star_reward shows open, else at or below
    /// Total_clear_stars shows able and allows claiming, else it stays close. For example, Id 15
    /// with 20 stars and a last claim of 10 shows able.
    /// </summary>
    protected override void InitCell(object val) {
        rewards = val as List<MsgEventReward>;
        
        MsgLandAreaResponse data = this.GetContainer<StarRewardGauge>().GetRes();
        
        event_id = rewards[0].Id;
        int localEventId = int.Parse(rewards[0].Id);
        
        able = false;
        switch_reward.Set("close");
        if (localEventId <= data.Last_star_reward) {
            switch_reward.Set("open");
        }
        else if (localEventId <= data.Total_clear_stars) {
            switch_reward.Set("able");
            able = true;
        }
        button.SetCallback(new EventDelegate.Callback(OnCellClick));
    }
    
    /// <summary>
    /// Claimable cells claim through the gauge; any other cell opens StarProceedPopup with its
    /// rewards, the area's clear stars and the gauge max.
    /// </summary>
    void OnCellClick() {
        if (able) {
            this.GetContainer<StarRewardGauge>().ClickButton();
        }
        else {
            StarProceedPopup.Open( new StarProceedPopupData(rewards, this.GetContainer<StarRewardGauge>().GetRes().Total_clear_stars, this.GetContainer<StarRewardGauge>().GetStarMax()));
        }
    }
}

public class StarRewardGauge : MonoBehaviour {
    public StarRewardCell[] cells;
    
    public UIProgressBar bar;
    public UILabel labelBar;
    
    public UILabel[] labelStar;
    
    private MsgLandAreaResponse data;
    
    private MsgAreaSimple area;
    
    private int max;
    
    private string ableId;
    
    void OnEnable() {
        bar.SetValue(0);
    }
    
    public void Set(MsgLandAreaResponse res, MsgAreaSimple area=null) {
        this.data = res;
        this.area = area;
        
        // max stays 10 when there are no star rewards.
        max = 10;
        
        int cnt = 0;
        
        ableId = null;
        
        // Sorts the response's own list by numeric Id, ascending, so ClickButton later finds the
        // lowest claimable tier first.
        res.Star_rewards.Sort((a, b) => {
            int aa = int.Parse(a.Id);
            int bb = int.Parse(b.Id);
            
            return aa - bb;
        });

        // Collects each distinct Id once, in sorted order; for example, Ids 10, 5, 5, 20 become 5,
        // 10, 20, and max becomes 20.
        List<string> starRewardIndex = new List<string>();

        string currentEventCode = null;
        foreach (MsgEventReward reward in res.Star_rewards) {
            currentEventCode = reward.Id;

            foreach(string eventCode in starRewardIndex) {
                if (eventCode == reward.Id) {
                    currentEventCode = null;
                }
            }

            if (currentEventCode != null) {
                starRewardIndex.Add(currentEventCode);
            }
        }

        if (starRewardIndex.GetCount() > 0) {
            max = int.Parse(starRewardIndex[starRewardIndex.GetCount() - 1]);
        }

        // Each distinct Id gets the cell at the same position with all rewards of that Id; Ids
        // beyond the number of cells are not shown.
        foreach(string rewardCode in starRewardIndex) {
            cells[cnt].SetCell(this, res.Star_rewards.FindAll(r => r.Id == rewardCode));
            cnt++;
            if (cells.GetCount() <= cnt) {
                break;
            }
        }
        
        bar.SetValue(res.Total_clear_stars, max);
        labelBar.SetText("{0} / {1}", res.Total_clear_stars, max);
    }
    
    /// <summary>
    /// Writes only when the label array exists and has index i; otherwise does nothing.
    /// </summary>
    void SetText(int i, string text) {
        if (labelStar != null && labelStar.GetCount() > i) {
            labelStar[i].SetText(text);
        }
    }
    
    /// <summary>
    /// Claims the first reward, in list order, whose Id lies above Last_star_reward and at or below
    /// Total_clear_stars; nothing is sent if none does. It uses the area passed to Set, and the
    /// response callback stores the new Last_star_reward and re-runs Set so the cells update.
    /// </summary>
    public void ClickButton() {
        string rewardId = null;
        foreach (MsgEventReward r in data.Star_rewards)
        {
            int localRewardId = int.Parse(r.Id);
            if (localRewardId <= data.Total_clear_stars && localRewardId > data.Last_star_reward) {
                rewardId = r.Id;
                break;
            }
        }
        
        if (rewardId != null) {
            Net.Instance.ExploreStarReward(area.Area_id, rewardId,
                delegate (MsgLandAreaclearrewardResponse res) {
                    data.Last_star_reward = res.Last_star_reward;
                    
                    Set(data, area);
                }
            );
        }
    }
    
    public MsgLandAreaResponse GetRes() {
        return data;
    }
    
    public int GetStarMax() {
        return max;
    }
}

public class StarRewardPopup : PopupBase {
    public UIGridLayout rwdGrid;
    
    protected override void Init(UIWindow window) {
		window.AddCallback("ok_btn", Close);
    }
        
    protected override void PreOpen() {	
    }
    
    protected override void PostOpen() {
    }
    
    protected override void PreClose() {
    }

    protected override void PostClose() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
    
	/// <summary>
	/// The grid model is set here, before the callback, so SetContents has nothing left to do.
	/// </summary>
	protected override void GetContents(object seed, Action callback) {
        List<MsgRewardGain> gains = seed as List<MsgRewardGain>;
		
        rwdGrid.SetModel(this, gains);
		
        
		callback.Call();
	}
	
    protected override void SetContents() {
    }
    
    public static void Open(List<MsgRewardGain> gains, Action<StarRewardPopup> callback=null) {
        PopupManager.Open<StarRewardPopup>(gains, callback);
    }
    
    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }
}
