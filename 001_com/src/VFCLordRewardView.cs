/*
 * Shows the reward plans for one league tier in a grid, with five tier buttons that switch between
 * tiers. Init wires up the buttons, reads the shared setting and picks the starting tier from the
 * numeric league id. Each tier handler stores the pressed button in currentLeague, moves the
 * highlight onto it, and refills the grid with the plans GetRewardByLeague filters out of
 * setting.Vfc_reward_plans. The handlers read the setting that Init stores, so Init has to run
 * before any of them. The static GetLeague looks up a league record by id, and the rank label uses
 * it to show the player's own league type.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class VFCLordRewardView : MonoBehaviour 
{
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

    /// <summary>
    /// The tier currently shown. GetRewardByLeague maps this button back to a tier name.
    /// </summary>
    private UIButton currentLeague;

    /// <summary>
    /// The league id given to Init. It picks the starting tier and, through GetLeague, fills the
    /// rank label on every tier switch.
    /// </summary>
    private string myLeague;

    private MsgSetting setting;

    public void Init(string myLeague)
    {
        jokerBtn.SetCallback(OnJoker);
        diamondBtn.SetCallback(OnDiamond);
        goldBtn.SetCallback(OnGold);
        silverBtn.SetCallback(OnSilver);
        bronzeBtn.SetCallback(OnBronze);

        this.myLeague = myLeague;
        // This is fetched before the tier handler below is called, because every handler reads
        // setting.Vfc_reward_plans.
        setting = Net.Instance.GetSetting();

        // Convert.ToInt32 turns a null string into 0, which leads to bronze, and throws on text
        // that is not a number.
        int league = System.Convert.ToInt32(myLeague);

        // Ids 2–4 map to diamond, 5–7 to gold and 8–10 to silver. Anything else, such as 0 or 11
        // and up, falls to bronze. For example, "6" parses to 6, which is in 5–7, so the gold tier
        // opens.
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

    /// <summary>
    /// Turns currentLeague into a tier name and returns the plans whose League_type equals it, in
    /// the setting's order. The result can be empty even after the callers' non-empty check, if no
    /// plan carries that tier name.
    /// </summary>
    private List<MsgRewardPlan> GetRewardByLeague()
    {
        List<MsgRewardPlan> plans = new List<MsgRewardPlan>();

        string league = string.Empty;
        
        if(currentLeague == jokerBtn)
        {
            league = "JOKER";
        }
        else if (currentLeague == diamondBtn)
        {
            league = "DIAMOND";
        }
        else if (currentLeague == goldBtn)
        {
            league = "GOLD";
        }
        else if (currentLeague == silverBtn)
        {
            league = "SILVER";
        }
        else if (currentLeague == bronzeBtn)
        {
            league = "BRONZE";
        }

        foreach (var plan in setting.Vfc_reward_plans)
        {
            // string.Equals is ordinal and case-sensitive, so a plan tagged "Gold" would not match
            // "GOLD".
            if (plan.League_type.Equals(league))
            {
                plans.Add(plan);
            }
        }

        return plans;
    }

    /// <summary>
    /// Only the Y coordinate changes, so the highlight slides onto the chosen button while keeping
    /// its own X and Z.
    /// </summary>
    private void SetSelectedBtn(UIButton btn)
    {
        selectedBtn.transform.SetLocalPositionY(btn.transform.localPosition.y);
    }

    #region Click Callback
    /// <summary>
    /// Every tier handler follows the same order: record the button, move the highlight, set the
    /// label, clear the warning, then fill the grid or show the no-reward text. The warning is
    /// cleared first so that switching to a tier with plans drops any earlier warning.
    /// </summary>
    void OnJoker()
    {
        currentLeague = jokerBtn;
        SetSelectedBtn(currentLeague);

        selectedBtnLabel.SetMessage("3168");

        labelWarning.SetText(string.Empty);

        if (setting.Vfc_reward_plans != null && setting.Vfc_reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }
        else { labelWarning.SetText(Message.Get("NO_REWARD_TEXT")); }

        // This line depends only on myLeague, not on the tier shown, so it prints the same text on
        // every switch.
        labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), GetLeague(myLeague).Type_league);
    }

    void OnDiamond()
    {
        currentLeague = diamondBtn;
        SetSelectedBtn(currentLeague);

        selectedBtnLabel.SetMessage("3167");

        labelWarning.SetText(string.Empty);

        if (setting.Vfc_reward_plans != null && setting.Vfc_reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }
        else { labelWarning.SetText(Message.Get("NO_REWARD_TEXT")); }

        labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), GetLeague(myLeague).Type_league);
    }

    void OnGold()
    {
        currentLeague = goldBtn;
        SetSelectedBtn(currentLeague);

        selectedBtnLabel.SetMessage("3166");

        labelWarning.SetText(string.Empty);

        if (setting.Vfc_reward_plans != null && setting.Vfc_reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }
        else { labelWarning.SetText(Message.Get("NO_REWARD_TEXT")); }

        labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), GetLeague(myLeague).Type_league);
    }

    void OnSilver()
    {
        currentLeague = silverBtn;
        SetSelectedBtn(currentLeague);

        selectedBtnLabel.SetMessage("3165");

        labelWarning.SetText(string.Empty);

        if (setting.Vfc_reward_plans != null && setting.Vfc_reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }
        else { labelWarning.SetText(Message.Get("NO_REWARD_TEXT")); }

        labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), GetLeague(myLeague).Type_league);
    }

    void OnBronze()
    {
        currentLeague = bronzeBtn;
        SetSelectedBtn(currentLeague);

        selectedBtnLabel.SetMessage("3164");

        labelWarning.SetText(string.Empty);

        if (setting.Vfc_reward_plans != null && setting.Vfc_reward_plans.Count > 0)
        {
            grid.SetModel(this, GetRewardByLeague());
            grid.ResetPosition();
        }
        else { labelWarning.SetText(Message.Get("NO_REWARD_TEXT")); }

        labelMyRank.SetText("[d2fd35]{0}[-] : {1}", Message.Get("3161"), GetLeague(myLeague).Type_league);
    }
    #endregion

    // Util

    static public MsgLeague GetLeague(string leagueId)
    {
        // A linear search of the league list that returns the first league whose Id equals
        // leagueId, or null if none does.
        var setting = Net.Instance.GetSetting();

        foreach (var league in setting.Vfc_leagues)
        {
            if (league.Id == leagueId)
            {
                return league;
            }
        }

        return null;
    }
}
