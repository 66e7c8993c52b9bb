/*
 * League page of the rewards popup, built entirely from cached lord and settings data. It finds
 * the lord's league to fill the icon, name, peace and pillage-bonus labels. It then walks the
 * league list backwards and fills one grid with up to two leagues and a premium grid with up to
 * two more. Both are chosen by comparing numeric league ids with the lord's.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

public class AchieveLeagueTab : UITab {
    public UIGridLayout grid_next_rewards;
    public UIGridLayout grid_premium_rewards;
    public UIButton btn_detail;
    public UIButton btn_ok;
    public UILabel labelDesc;
    public TexLoader texLeague;
    public UILabel peace_value;
    public UILabel bonus_value;
    public UILabel myleague_name;
    public UILabel myleague_text;
    public UILabel peace_text;
    public UILabel bonus_text;
    
    protected override void Init() {
        btn_detail.SetCallback(OnLeague);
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

        myleague_text.SetText(Message.Get("3161")+":");
        peace_text.SetText(Message.Get("3162")+":");
        bonus_text.SetText(Message.Get("3163")+":");
        // Stays "0" when the lord's league is not in the list, which leaves both grids empty
        // unless some id parses below zero.
        string lordLeagueId = "0";
        foreach (var league in setting.Leagues) {
            if (league.Id == lord.League) {
                texLeague.SetLeagueIcon(league.Type_league);
                labelDesc.SetText(Message.Get("5755", league.Name));
                myleague_name.SetText(league.Name);
                peace_value.SetText(league.Peace_time + "%");
                bonus_value.SetText(league.Pillage_bonus_pct + "%");
                lordLeagueId = league.Id;
                break;
            }
        }
        // An id that is not an integer counts as 0.
        int leagueSet;
        if(int.TryParse(lordLeagueId, out leagueSet)) {
            leagueSet = int.Parse(lordLeagueId);
        } else {
            leagueSet = 0;
        }

        // Walks from the last league to the first, so later list entries are considered first.
        for (int i = setting.Leagues.GetCount()-1; i >= 0; i--) {
            MsgLeague league = setting.Leagues[i];
            AchieveRewardCellData data = new AchieveRewardCellData();
            data.SetLeague(league.Reward, league.Is_premium, league.Name);
            int leagueCompare;
            if(int.TryParse(league.Id, out leagueCompare)) {
                leagueCompare = int.Parse(league.Id);
            } else {
                leagueCompare = 0;
            }
            // Only leagues whose numeric id is below the lord's qualify. The first two go to the
            // upper grid, premium or not. After that, only premium leagues with a reward fill the
            // lower grid, up to two. With ids 1 to 5 and the lord in 4, leagues 3 and 2 go up, and
            // league 1 goes down if it is premium and has a reward.
            if (leagueSet > leagueCompare && cell.GetCount() < 2) {
                //현재 포지션보다 낮은 포지션인데 2개를 채우지 못하면 위에 보여주고
                cell.Add(data);
            } else if (league.Reward!=null && league.Is_premium && leagueSet > leagueCompare && cell.GetCount() == 2 && premiumCell.GetCount() < 2) {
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

    public void OnLeague() {
        // Opens the arena info popup with seed 1.
        PopupManager.OpenNow<ArenaInfoPopup>(1, null, null);
    }
}
