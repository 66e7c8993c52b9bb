/*
 * Shows the season reward view. OnSeason sets the limit text and a countdown to the next season
 * from the lord data. SetContents then fetches the player's legion to show its rank and fills the
 * grid with the reward plans from settings.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

public class GuildRewardView : MonoBehaviour {

	public UIGridLayout reward_grid_season;

    public UILabel labelRank;

    public TimerBar timer;
    public UILabel labelLimit;
    public UILabel labelDesc;
    public UILabel labelBonus;

    MsgLegionSingle legion;

    public void Init() {
        OnSeason();
		SetContents();
	}

    private void SetContents() {
        Net.Instance.GetMyLegion( res => {
            legion = res.Legion_single;

            labelRank.SetText( "[D3FD40]{0}[-] : {1}", Message.Get("4883"), legion.Legion.Rank );

			// The grid is filled inside the fetch callback but from settings, not from the
			// response.
			reward_grid_season.SetModel(this, Net.Instance.GetSetting().Raid_reward_plans);
        });
    }

    private void OnSeason() {
        labelLimit.SetText( Message.Get("4889") );
        timer.Init(new TimerData(Net.Instance.GetLord().Next_season_starts_in));
    }
}
