/*
 * Shows reward plans for one of five league tabs and the lord's own league. Init wires the tab
 * buttons, caches the lord and settings from Net.Instance, then opens the tab that matches the
 * lord's numeric league. Each tab handler records currentLeague and moves the selection marker to
 * that button. It then fills the grid with plans filtered by GetRewardByLeague, or shows a warning
 * when there are no plans. Init must run before any handler, since the handlers read the cached
 * lord and setting fields.
 */
using com.evlalix.network;
using valvanor.ngui;
using System.Collections.Generic;
using UnityEngine;

public class LordRewardView : MonoBehaviour {
    public UIGridLayout grid;
    public UILabel labelMyRank;
    public UILabel labelWarning;

    public UIButton jokerBtn;
    public UIButton diamondBtn;
    public UIButton goldBtn;
    public UIButton silverBtn;
    public UIButton bronzeBtn;

    public GameObject selectedBtn;
    public UILabel selectedBtnLabel;

    UIButton currentLeague;
    MsgLord lord;
    MsgSetting setting;

    public void Init() {
        UIButtonEx.SetCallback(jokerBtn, OnJoker);
        UIButtonEx.SetCallback(diamondBtn, OnDiamond);
        UIButtonEx.SetCallback(goldBtn, OnGold);
        UIButtonEx.SetCallback(silverBtn, OnSilver);
        UIButtonEx.SetCallback(bronzeBtn, OnBronze);
        lord = Net.Instance.GetLord();
        setting = Net.Instance.GetSetting();
        // League is converted to an int and bucketed: 1 opens Joker, 2–4 Diamond, 5–7 Gold, 8–10
        // Silver, and anything else (0, negatives, 11 and up) falls to Bronze; for example, league
        // 6 opens Gold.
        int league = System.Convert.ToInt32(lord.League);
        if (league == 1)
        {
            OnJoker();
        }
        else if (league >= 2 && league < 5)
        {
            OnDiamond();
        }
        else if (league >= 5 && league < 8)
        {
            OnGold();
        }
        else if (league >= 8 && league < 11)
        {
            OnSilver();
        }
        else
        {
            OnBronze();
        }
    }

    List<MsgRewardPlan> GetRewardByLeague() {
        List<MsgRewardPlan> rewards = new List<MsgRewardPlan>();
        // If currentLeague matches none of the five buttons, such as before any handler has run,
        // leagueType stays empty.
        string leagueType = string.Empty;
        if (currentLeague == jokerBtn)
        {
            leagueType = "JOKER";
        }
        else if(currentLeague == diamondBtn)
        {
            leagueType = "DIAMOND";
        }
        else if(currentLeague == goldBtn)
        {
            leagueType = "GOLD";
        }
        else if(currentLeague == silverBtn)
        {
            leagueType = "SILVER";
        }
        else if(currentLeague == bronzeBtn)
        {
            leagueType = "BRONZE";
        }

        // Callers only reach this after checking that Reward_plans is non-null and non-empty, and
        // the matching plans keep their original order.
        foreach (MsgRewardPlan reward_plan in setting.Reward_plans)
        {
            // The comparison is exact and case-sensitive, so a plan whose League_type differs in
            // case from the tab name is not shown.
            if( reward_plan.League_type.Equals(leagueType))
            {
                rewards.Add(reward_plan);
            }
        }
        return rewards;
    }

    void SetSelectedBtn( UIButton btn )
    {
        // Only the y position is copied, so the marker slides vertically and keeps its own x.
        selectedBtn.transform.SetLocalPositionY(btn.transform.localPosition.y);
    }


    void OnJoker() {
        currentLeague = jokerBtn;
        SetSelectedBtn( currentLeague );
        // Each tab passes a different message key to the marker label.
        selectedBtnLabel.SetMessage("3168");
        // The warning is cleared first so that text left by a previous tab does not linger.
        labelWarning.SetText(string.Empty);

        // When there are no plans, SetModel is not called, so the grid keeps whatever the
        // previously selected tab put in it.
        if (setting.Reward_plans != null && setting.Reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }else{
			labelWarning.SetText(Message.Get("NO_REWARD_TEXT"));
        }

        // The rank line always shows the lord's own league from ArenaBattlePopup.GetLeague,
        // whichever tab is selected.
        labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), ArenaBattlePopup.GetLeague(lord.League).Type_league);
    }

    /// <summary>
    /// This is the same sequence as OnJoker, differing only in the button and the label key; the
    /// other tab handlers follow the same pattern.
    /// </summary>
    void OnDiamond() {
        currentLeague = diamondBtn;
        SetSelectedBtn( currentLeague );
        selectedBtnLabel.SetMessage("3167");
        labelWarning.SetText(string.Empty);

        if (setting.Reward_plans != null && setting.Reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }else{
			labelWarning.SetText(Message.Get("NO_REWARD_TEXT"));
        }

		labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), ArenaBattlePopup.GetLeague(lord.League).Type_league);
    }

    void OnGold() {
        currentLeague = goldBtn;
        SetSelectedBtn( currentLeague );
        selectedBtnLabel.SetMessage("3166");
        labelWarning.SetText(string.Empty);

        if (setting.Reward_plans != null && setting.Reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }else{
			labelWarning.SetText(Message.Get("NO_REWARD_TEXT"));
        }

		labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), ArenaBattlePopup.GetLeague(lord.League).Type_league);
    }

    void OnSilver() {
        currentLeague = silverBtn;
        SetSelectedBtn( currentLeague );
        selectedBtnLabel.SetMessage("3165");
        labelWarning.SetText(string.Empty);

        if (setting.Reward_plans != null && setting.Reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }else{
			labelWarning.SetText(Message.Get("NO_REWARD_TEXT"));
        }

		labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), ArenaBattlePopup.GetLeague(lord.League).Type_league);
    }

    /// <summary>
    /// Bronze is also the tab Init falls back to for any league outside 1–10.
    /// </summary>
    void OnBronze() {
        currentLeague = bronzeBtn;
        SetSelectedBtn( currentLeague );
        selectedBtnLabel.SetMessage("3164");
        labelWarning.SetText(string.Empty);

        if (setting.Reward_plans != null && setting.Reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }else{
            labelWarning.SetText(Message.Get("NO_REWARD_TEXT"));
        }

		// The header text is wrapped in an NGUI color tag, and the value comes from the lord's
		// league, not from currentLeague.
		labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), ArenaBattlePopup.GetLeague(lord.League).Type_league);
    }


}
