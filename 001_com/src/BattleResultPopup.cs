/*
 * Result popup shown after a battle and built from a battle report. SetContents sorts the player's
 * heroes, starts a countdown for colosseum battles and picks a raid, guild or pvp layout. It then
 * plays the win or lose animation and builds the reward list. The share and detail buttons are
 * refreshed right away, when the result animation ends and on each focus change, always from the
 * current data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using com.evlalix.effect;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using valvanor.util;
using System.Linq;

[RequireComponent(typeof(UIWindow))]
public class BattleResultPopup : PopupBase
{
	public const string SHARE_BUTTON = "share_button";
	public const string DETAIL_BUTTON = "detail_button";
    public UIGridLayout grid_reward;
	public Animation resultAnim;
	public Animation effectAnim;
    public ObjSwitch raidSwitch;
    public GameObject prisonIcon;
    public UILabel prisonerCount;

    public UILabel autoCounting;

    public IgnoreScaleTimer timer;

    public UIGridLayout grid;
    
    public UILabel raidName;
    public UIProgressBarAnim raidHp;
    public UILabel raidDamage;
    public ParticleLoader partcleSuccess;
    public ParticleLoader partcleFail;

    public UILabel labelTotalFame;
    
	BattleReportData data;

	protected override void Init(UIWindow window)
	{
        window.AddCallback(SHARE_BUTTON, OnShare);
        window.AddCallback(DETAIL_BUTTON, OnDetail);
        window.AddCallback(BTN_CLOSE, Close);

        NGUIUtil.InitDefaultButtonColors(this.transform);
    }

	protected override void PreOpen()
	{
    }

	protected override void PreClose()
	{
        // Stops the colosseum countdown, so its callback no longer runs after the popup closes.
        timer.StopAllCoroutines();
	}

	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void GetContents(object seed, Action callback)
	{
		data = seed as BattleReportData;
		callback();
	}

	protected override void SetContents()
	{
        MsgBattleReport report = data.Report;
        bool colosseum = report.Type_battle.Equals("COLOSSEUM");

		MsgBattlePartyInfo myParty = report.GetMyParty();

        // SetKeyword supplies the keyword for this check, based on the battle type.
        StartCoroutine(CityScene.CheckIAM(0, 3600, SetKeyword(report.Type_battle), this));

        // Colosseum parties are ordered by remaining HP, highest first; every other battle type
        // uses the comrade-last order.
        if(myParty != null && colosseum){
            myParty.Hero_infos.Sort(new AliveSorter());
        }
        else if(myParty != null){
            myParty.Hero_infos.Sort(new ComradeLastComparer());
        }

        autoCounting.SetActiveEx(colosseum);
        if (colosseum)
        {
            // Countdown: the label shows 5, then 4, 3, 2 and 1 one second apart. After 1 the count
            // is below 2, so the timer stops.
            int count = 5;
            autoCounting.SetMessage("5569", count);
            timer.SetTimerData(1.0f, () =>
            {
                autoCounting.SetMessage("5569", --count);

                if (count < 2){
                    timer.StopAllCoroutines();
                }
                
            }, true);
            timer.Begin();
        }

		// The sorting above is skipped when myParty is missing; the rest is skipped here.
		if(myParty != null)
		{
            // The prisoner count is shown for every battle type, but the icon only appears when at
            // least one prisoner was taken.
            prisonerCount.SetText("X " + report.Battle_prisoner_infos.Count);
            prisonIcon.SetActive(report.Battle_prisoner_infos.Count > 0);

            // Raid battles show the enemy's HP bar moving from before to after, plus the total
            // damage, instead of a hero grid.
            if (report.Type_battle == "RAID")
            {
                raidSwitch.Set("raid");
                MsgBattlePartyInfo enemyParty = report.GetEnemyParty();
                raidName.SetHeroLevelName(enemyParty.Lord_level, enemyParty.Lord_name);
                raidHp.Init(enemyParty.Hp_before, enemyParty.Hp_max);
                raidHp.Begin(enemyParty.Hp_after);
                raidDamage.SetPlainNumber(enemyParty.GetTotalDamage());
            }
            else if (report.Type_battle == "PVP")
            {
                raidSwitch.Set("guild");
                grid.SetModel(this, myParty.Hero_infos);
            }
            else
            { 
                raidSwitch.Set("pvp");
                grid.SetModel(this, myParty.Hero_infos);
            }
            
            labelTotalFame.SetText("+{0}", myParty.Fame_acquired);

			// 勝利したか
			if(myParty == report.GetWinnerParty())
			{
				// Victory is decided by reference equality with the winner party returned by the
				// report. The result animation calls SetShareButton again when it ends.
				Singleton<AudioTable>.Instance.Play("BattleResultPopup.win");
				resultAnim.Rewind();
				resultAnim.PlayIgnoreScale("victory_reward2", SetShareButton);
				partcleSuccess.PlayUI ();

                effectAnim.PlayIgnoreScale("alpha");
			}
			else
			{
				Singleton<AudioTable>.Instance.Play("BattleResultPopup.lose");
				resultAnim.Rewind();
                AudioBridge.Play("battle_lose");
				resultAnim.PlayIgnoreScale("lose_reward2", SetShareButton);
				partcleFail.PlayUI ();
			}

			// Example: 120 gold from the battle plus 30 from rewards gives one GOLD entry of 150.
			// A total of 0 adds no entry.
			int gold = report.GetTotalGold() + report.GetTotalGoldReward();
			int food = report.GetTotalFood() + report.GetTotalFoodReward();
			List<MsgReward> rewards = new List<MsgReward>();
			if(gold > 0){
				var m = new MsgReward();
				m.Value = gold;
				m.Type_reward = "GOLD";
				rewards.Add(m);
			}
			
			if(food > 0){
				var m = new MsgReward();
				m.Value = food;
				m.Type_reward = "FOOD";
				rewards.Add(m);
			}
			
			if(myParty.Medal_acquired > 0){
				var m = new MsgReward();
				m.Value = myParty.Medal_acquired;

                // VFC battles pay out a separate medal type.
                m.Type_reward = report.Type_battle.EqualsEx("VFC") ? "vfc_medal" : "medal";
				rewards.Add(m);
			}

			if (report.Rewards != null) { 
				// Only the first ACTION_POINT reward in the report is carried over.
				MsgReward reward = report.Rewards.Find(r => r.Type_reward == "ACTION_POINT");
				if(reward != null){
					rewards.Add(reward);
				}
			}
			this.grid_reward.SetModel(this, rewards);
			
			SetShareButton();
		}

	}

    /// <summary>
    /// Maps a battle type to the keyword used by the check started in SetContents. PORTAL_NEUTRAL,
    /// PVP and ARENA share one keyword, and any unlisted type falls back to the adventure keyword.
    /// </summary>
    public string SetKeyword(string type_battle)
    {
        if (type_battle == "PVE")
        {
            return "adventure_result";
        }
        else if (type_battle == "TOWER")
        {
            return "tower_of_another_realm_result";
        }
        else if (type_battle == "PORTAL_NEUTRAL" || type_battle == "PVP" || type_battle == "ARENA")
        {
            return "guild_battlefield_result";
        }
        else
        {
            return "adventure_result";
        }
    }

	/// <summary>
	/// Leaves the share button on only while the report is unshared, and the detail button on for
	/// every battle type except COLOSSEUM.
	/// </summary>
	void SetShareButton()
	{
		// 共有ボタンは走査中は非表示
		UIButtonEx.SetButtonActive (GetButton(SHARE_BUTTON), data.Shared, true);
		UIButtonEx.SetButtonActive (GetButton(SHARE_BUTTON), !data.Shared, true);

		// 対皇帝戦は戦闘詳細ボタンを非表示にする
		UIButtonEx.SetButtonActive (GetButton(DETAIL_BUTTON), data.Report.Type_battle.Equals("COLOSSEUM"), true);
		UIButtonEx.SetButtonActive (GetButton(DETAIL_BUTTON), !data.Report.Type_battle.Equals("COLOSSEUM"), true);
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
		SetShareButton();
	}

    void OnShare()
	{
		com.evlalix.network.Net.Instance.ShareReport(com.evlalix.network.Net.Instance.GetLord().Name, data.ReportId, () =>
		{
			// 共有ボタン非表示
			data.Shared = true;
			UIButtonEx.SetButtonActive (window.GetButton(SHARE_BUTTON), false, true);

			Notice.ShowRawText(Message.Get("3194"));
		}, null);
	}

    void OnDetail()
    {
		// The detail popup receives the same data object, so sharing from either popup sets the
		// same Shared flag.
		BattleDetailPopup.Open(data);
    }

    public static void Open(BattleReportData report, Action<BattleResultPopup> callback = null)
    {
		PopupManager.Open<BattleResultPopup>(report, callback);
	}

	public BattleReportData GetData()
	{
		return data;
	}

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.HIDE;
    }
    
    public class AliveSorter : IComparer<MsgBattleHeroInfo>{
        /// <summary>
        /// Orders heroes by HP after the battle, descending. Equal HP compares as 0, so List.Sort
        /// leaves their relative order unspecified.
        /// </summary>
        public int Compare(MsgBattleHeroInfo x, MsgBattleHeroInfo y)
        {
            if (x.Hero_after.GetHp(false) > y.Hero_after.GetHp(false))
            {
                return -1;
            }
            else if (x.Hero_after.GetHp(false) == y.Hero_after.GetHp(false))
            {
                return 0;
            }

            return 1;
        }
    }
}
