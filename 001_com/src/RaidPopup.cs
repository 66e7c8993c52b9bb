/*
 * Shows a legion raid screen whose layout follows the server's raid status: no raid, an ongoing
 * battle, or a finished raid ending in reward or flight. GetContents fetches the raid info into
 * resInfo. SetContents then resets the layout, clears every enemy cell and hands off to
 * SetStatusBattle or SetStatusResult, and both of those end by filling the history grid through
 * OnHistory. The button callbacks registered in Init open the attack popups, the reward popup and
 * the history list. After a reward, or when the battle timer ends, the code calls CallbackRefresh
 * to fetch the raid info again. The grid and MVP positions saved in Init are restored on each
 * SetContents, so the vertical offsets applied later do not pile up.
 */
using System.Collections.Generic;
using valvanor.scene;
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;
using valvanor.log;
using valvanor.asset;

public class RaidPopup : PopupBase {
    public static readonly Loggerx log = LogManager.GetLogger(typeof(RaidPopup));

    const string REWARD_BUTTON = "btnReward";
    const string CLOSE1 = "Close1";
    const string ATTACK = "btnAttack";
    const string ATTACK_ALL = "btnAttackAll";
    const string HISTORY = "btnHistory";

    public ObjSwitch viewSwitch;
    public UIPanel windowPanel;

    /// <summary>
    /// Latest raid info response. Every display and button method reads it, so it must be set by
    /// GetContents before SetContents runs.
    /// </summary>
    public MsgLegionRaidinfoResponse resInfo;

    /// <summary>
    /// One cell per enemy hero slot. SetStatusBattle and SetStatusResult index it by hero order, so
    /// the elite must not have more heroes than there are cells.
    /// </summary>
    public RaidEnemyCell[] enemy_cell;
    public UILabel raidName;
    public UIProgressBar barHp;
    public UILabel labelHp;
    public MultiProgressBar barPower;
    public UILabel myPowerPct;
    public UILabel enemyPowerPct;
    public UILabel labelLegionName;
    public UILabel labelEnemyLegionName;
    public UILabel labelBtn;

    public TimerBar timer;

    public LegionEmblem emblem_me;
    public LegionEmblem emblem_enemy;

    public GameObject history;
    public UIGridLayout historyGrid;
    public ObjSwitch historySwitch;
    public RaidHistoryRewardCell mvp;

    public GameObject guildObject;

    public UILabel label_result;

    /// <summary>
    /// Set to true once the reward popup's callback has run.
    /// </summary>
    public bool gain_reward = false;

    /// <summary>
    /// Resting local position of the MVP cell, captured in Init and restored at the start of each
    /// SetContents.
    /// </summary>
    private Vector3 form_mvp;

    private Vector3 form_last;

    /// <summary>
    /// Resting local position of the history grid, captured in Init so the plus 220 and minus 150
    /// shifts can be undone on each refresh.
    /// </summary>
    private Vector3 form_history;

    /// <summary>
    /// Values passed to viewSwitch to pick which view is shown.
    /// </summary>
    public enum E_RAID_STATUS {
        E_RAID_NO = 0,
        E_RAID_BATTLE,
        E_RAID_RESULT,
    }

    /// <summary>
    /// Values passed to historySwitch to pick the look of the finished-raid view.
    /// </summary>
    public enum E_RAID_RESULT {
        E_RAID_WIN = 0,
        E_RAID_LOSE,
        E_RAID_FLEE,
    }

    protected override void Init(UIWindow window) {
        window.AddCallback(CLOSE1, this.Close);
        window.AddCallback(REWARD_BUTTON, this.OnReward);
        window.AddCallback(HISTORY, this.OnHistory);
        window.AddCallback(ATTACK, this.OnAttack);
        window.AddCallback(ATTACK_ALL, this.OnAttackAll);
        UIPanel parent = base.GetComponentInParent<UIPanel>();
        // Puts this window's panel two sorting steps above its parent panel so that it draws on
        // top of it.
        this.windowPanel.sortingOrder = parent.sortingOrder + 2;
        // Both positions must be captured before any layout shift is applied, because SetContents
        // treats them as the baseline.
        form_history = historyGrid.gameObject.transform.localPosition;
        form_mvp = mvp.gameObject.transform.localPosition;
        // Refreshes the popup on "alert" events. PostClose deregisters the same handler.
        RegisterEvent("alert", Refresh);
    }

    protected override void PreOpen() {
    }

    protected override void PostOpen() {
        ReplayDialog.OpenCityGuideForTheFirstTime (CityId.portal);
    }

    protected override void PreClose() {
        for (int i = 0; i < enemy_cell.Length; i++) {
            // Releases the skeleton of every enemy cell before the popup closes.
            enemy_cell [i].skel.Release ();
        }
    }

    protected override void PostClose() {
        EventComponent.DeregisterListener("alert", Refresh);
    }

    protected override void SetContentsLazy() {
        
    }

    protected override void GetContents(object seed, System.Action callback) {
        // The top menu shows only a title, taken from a message key.
        top_info = new TopMenuInfo(Message.Get("SETTING_PUSH_RAID"), null, null, null);
        // The callback runs only after the response is stored, so SetContents never sees a stale
        // or null resInfo from this fetch.
        Net.Instance.GetRaidInfo( res => {
            resInfo = res;
            callback.Invoke(); } );
    }

    protected override void SetContents() {
        historyGrid.gameObject.transform.localPosition = form_history;
        mvp.gameObject.transform.localPosition = form_mvp;
        log.Warn("{0}", this.resInfo.Status_raid);
        // Flee is the default look. Only a REWARD status whose result is "WIN" or "LOSE" replaces
        // it.
        historySwitch.Set(E_RAID_RESULT.E_RAID_FLEE);

        guildObject.SetActiveEx(true);
        GetButtonObject (HISTORY).SetActiveEx(true);
        // Clears every cell first, so slots beyond the current elite's hero count stay empty
        // instead of showing heroes from an earlier state.
        for (int i = 0; i < enemy_cell.Length; i++) {
            enemy_cell [i].Set (null, null);
        }
        // Status is compared as a string. A value other than these four leaves viewSwitch
        // unchanged, and the only view reset is the earlier clearing.
        if (this.resInfo.Status_raid == "NONE") {
            this.viewSwitch.Set (E_RAID_STATUS.E_RAID_NO);
        } else if (this.resInfo.Status_raid == "BATTLE") {
            this.viewSwitch.Set (E_RAID_STATUS.E_RAID_BATTLE);

            // Fills the battle view and also loads the history grid.
            SetStatusBattle ();
        } else if (this.resInfo.Status_raid == "REWARD") {
            // Both finished states show the MVP cell. SetStatusResult hides it again if there are
            // no rankers.
            this.mvp.gameObject.SetActiveEx (true);
            label_result.SetText (Message.Get("3247"));
            if (this.resInfo.Type_raid_result == "WIN") {
                historySwitch.Set (E_RAID_RESULT.E_RAID_WIN);
            } else if (this.resInfo.Type_raid_result == "LOSE") {
                historySwitch.Set (E_RAID_RESULT.E_RAID_LOSE);
            }
            this.viewSwitch.Set (E_RAID_STATUS.E_RAID_RESULT);
            SetStatusResult ();
        } else if (this.resInfo.Status_raid == "FLEE") {
            this.mvp.gameObject.SetActiveEx (true);
            label_result.SetText (Message.Get("3248"));
            historySwitch.Set (E_RAID_RESULT.E_RAID_FLEE);
            this.viewSwitch.Set (E_RAID_STATUS.E_RAID_RESULT);
            SetStatusResult ();
        }
    }

    public static void Open(System.Action<RaidPopup> callback = null) {
        PopupManager.Open<RaidPopup>(null, callback);
    }

    /// <summary>
    /// Fetches the reward and opens RaidRewardPopup with both responses. The nested callback then
    /// either closes the popup (flee) or goes through CallbackReward.
    /// </summary>
    public void OnReward() {
        Net.Instance.GetRaidReward( res => {
            RaidRewardPopup.Open(res, resInfo, p => {
                gain_reward = true;
                bool IsLose = resInfo.Type_raid_result == "LOSE";
                bool IsFlee = resInfo.Status_raid == "FLEE";
                if(IsFlee)
                {
                    // After a flight, this sends a navigator event for the battle-raid condition
                    // and closes, without refreshing the raid info.
                    EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_RAID);
                    Close();
                    return;
                }
                CallbackReward(p);
            });
        });
    }

    /// <summary>
    /// Builds 1-based rankings in server order: with three rankers, the first gets 1 and the last
    /// gets 3. It reads the active elite during a battle and the reward elite otherwise.
    /// </summary>
    public void OnRanking() {
        List<RankerSet> listRanking = new List<RankerSet>();
        int rankIndex = 0;
        if (resInfo.Status_raid == "BATTLE") {
            foreach (MsgRaidRanker ranker in resInfo.Active_elite.Rankers) {
                RankerSet rankerset = new RankerSet();
                rankerset.ranker = ranker;
                rankerset.ranking = ++rankIndex;
                listRanking.Add (rankerset);
            }
        } else {
            foreach (MsgRaidRanker ranker in resInfo.Reward_elite.Rankers) {
                RankerSet rankerset = new RankerSet();
                rankerset.ranker = ranker;
                rankerset.ranking = ++rankIndex;
                listRanking.Add (rankerset);
            }
        }
        historyGrid.SetModel(this, listRanking);
    }

    public void OnRankingClose() {
    }

    /// <summary>
    /// Copies the histories in reverse index order, so stored entries [a, b, c] are listed as c, b,
    /// a. It reads the active elite during a battle and the reward elite otherwise.
    /// </summary>
    public void OnHistory() {
        if (resInfo.Status_raid == "BATTLE") {
            List<MsgRaidHistory> list = new List<MsgRaidHistory>();
            for (int i = resInfo.Active_elite.Histories.Count - 1; i > -1; i--) {
                MsgRaidHistory history = resInfo.Active_elite.Histories.Get(i);
                list.Add(history);
            }
            historyGrid.SetModel(this, list);
        } else {
            List<MsgRaidHistory> list = new List<MsgRaidHistory>();
            for (int i = resInfo.Reward_elite.Histories.Count - 1; i > -1; i--) {
                MsgRaidHistory history = resInfo.Reward_elite.Histories.Get(i);
                list.Add(history);
            }
            historyGrid.SetModel(this, list);
        }
        // Resets the grid's position after the new model is set.
        historyGrid.ResetPosition();
        // Hides the history button while the list is shown. OnHistoryClose shows it again.
        GetButtonObject (HISTORY).SetActiveEx(false);
    }

    public void OnHistoryClose() {
        GetButtonObject (HISTORY).SetActiveEx(true);
    }

    public void OnAttack() {
        // Both attack buttons open the same raid attack popup and differ only in which tactics
        // entry they read from the settings.
        AttackPopup.OpenRaid(resInfo.Active_elite, Net.Instance.GetSetting().Raid_tactics[E_RAID_ATTACK.NORMAL]);
    }

    public void OnAttackAll() {
        AttackPopup.OpenRaid(resInfo.Active_elite, Net.Instance.GetSetting().Raid_tactics[E_RAID_ATTACK.ALL_IN]);
    }

    /// <summary>
    /// Fetches the raid info again and passes the response to RefreshSeed. The battle timer and the
    /// reward flow both end here.
    /// </summary>
    public void CallbackRefresh() {
        Net.Instance.GetRaidInfo( res => {
            RefreshSeed(res);
        });
    }

    public void CallbackReward(RaidRewardPopup p) {
        // The isset flag tells whether the active elite field was present in the info response.
        // When it is absent, the popup closes instead of refreshing.
        if(resInfo.__isset.active_elite) {
            CallbackRefresh();
        } else {
            Close();
        }
    }

    /// <summary>
    /// Fills the battle view from the active elite: enemy cells, HP, timer, legion comparison and
    /// the history grid.
    /// </summary>
    public void SetStatusBattle() {
        int i = 0;
        // Living heroes loop their idle clip. Fallen heroes play the die clip once and are tinted
        // red. With power saving on, both freeze on a sampled idle frame.
        foreach (MsgHero enemy in resInfo.Active_elite.Heroes) {
            if (enemy.Hp > 0) {
                enemy_cell [i].Set (enemy, callback => {
                    if(!PrefId.SETTING_POWER_SAVE.GetBool(false)) {
                        callback.PlayClip(AnimId.IDLE, true);
                    } else {
                        callback.Sample(AnimId.IDLE);
                        callback.StopClip();
                    }
                    // Restores the normal color first, so the red tint on fallen heroes is applied
                    // to a clean state.
                    callback.ToNormalColor ();
                });
            } else {
                enemy_cell [i].Set (enemy, callback => { 
                    if(!PrefId.SETTING_POWER_SAVE.GetBool(false)) {
                        callback.PlayClip(AnimId.DIE, false);
                    } else {
                        callback.Sample(AnimId.IDLE);
                        callback.StopClip();
                    }
                    callback.ToNormalColor ();
                    callback.SetColor (Color.red);
                });
            }
            // Turns off random animation on click for each filled cell.
            enemy_cell[i].skel.randomPlayOnClick = false;
            i++;
        }
        raidName.SetText("Lv." + resInfo.Active_elite.Level  + " " + resInfo.Active_elite.Name);
        barHp.SetValue(resInfo.Active_elite.Hp, resInfo.Active_elite.Hp_max);
        labelHp.SetText("[F1B830]{0:N0}[-][7F9AF5] / {1:N0}[-]", resInfo.Active_elite.Hp, resInfo.Active_elite.Hp_max);
        // When the countdown built from Expires_in finishes, it calls CallbackRefresh to reload
        // the raid.
        timer.Init(new TimerData(resInfo.Active_elite.Expires_in), null);
        timer.SetCompleteCallback(CallbackRefresh);

        MsgRaidHistory raidResult = resInfo.Active_elite.Histories.Get (0);

        // A non-empty family name on the lord turns on the legion comparison. Otherwise the guild
        // block is hidden.
        if (Net.Instance.GetLord().Family_name.Length > 0) {
            guildObject.SetActiveEx (true);

            barPower.SetValue(100, resInfo.Active_elite.Mylegion_damage_pct, 100);
            myPowerPct.SetText(resInfo.Active_elite.Mylegion_damage_pct.ToString() + "%");

            // The enemy share is the rest of 100: if my legion dealt 35%, the enemy label shows
            // 65%.
            int pct = 100 - resInfo.Active_elite.Mylegion_damage_pct;
            enemyPowerPct.SetText(pct.ToString() + "%");

            if (!resInfo.IsNull() && !resInfo.Legion.IsNull()) {
                labelLegionName.SetText(resInfo.Legion.Name);
            }

            if (!resInfo.IsNull() && !resInfo.Opp_legion.IsNull()) {
                labelEnemyLegionName.SetText(resInfo.Opp_legion.Name);
            }

            emblem_me.SetEmblem(resInfo.Legion);

            // Without an opponent legion in the response, the guild block is hidden after it has
            // been filled.
            if(resInfo.__isset.opp_legion)
                emblem_enemy.SetEmblem(resInfo.Opp_legion);
            else
                guildObject.SetActiveEx(false);
        } else {
            guildObject.SetActiveEx(false);
        }

        // The all-out button label shows the damage bonus factor as a percentage.
        labelBtn.SetText(string.Format("{0} {1}% {2}", Message.Get("DAMAGE"), resInfo.All_out_factor, Message.Get("UP")));

        // When the guild block is hidden, the history grid moves up 220 units into its space.
        // SetContents restores the grid's position before this shift.
        if(!guildObject.activeInHierarchy) {
            historyGrid.gameObject.GetComponent<Transform>().AddLocalPositionY(220);
        }
        OnHistory();
    }

    /// <summary>
    /// Fills the finished-raid view from the reward elite. It shows the final HP, legions and MVP,
    /// then adjusts the layout and loads the history grid.
    /// </summary>
    public void SetStatusResult() {
        int i = 0;
        foreach (MsgHero enemy in resInfo.Reward_elite.Heroes) {
            // After a reward, every hero is shown fallen in red. After a flight, heroes still
            // alive freeze on an idle frame and fallen heroes jump to the end of the die clip, and
            // both kinds are grayscaled.
            if(resInfo.Status_raid == "REWARD") {
                enemy_cell [i].Set (enemy, callback => { 
                    callback.PlayClip(AnimId.DIE, false);
                    callback.SetColor (Color.red);
                });
            } else if(resInfo.Status_raid == "FLEE") {
                if(enemy.Hp > 0) {
                    enemy_cell [i].Set (enemy, callback => { 
                        callback.Sample(AnimId.IDLE);
                        callback.StopClip();
                        callback.ToGrayscale();
                    });
                } else {
                    enemy_cell [i].Set (enemy, callback => { 
                        callback.PlayClip(AnimId.DIE, false);
                        callback.FastFoward();
                        callback.ToGrayscale();
                    });
                }
            }
            enemy_cell[i].skel.randomPlayOnClick = false;
            i++;
        }
        raidName.SetText("Lv." + resInfo.Reward_elite.Level + " " + resInfo.Reward_elite.Name);
        // The HP bar is shown empty, while the label still prints the reward elite's HP and max
        // HP.
        barHp.value = 0;
        labelHp.SetText("[F1B830]{0:N0}[-][7F9AF5] / {1:N0}[-]", resInfo.Reward_elite.Hp, resInfo.Reward_elite.Hp_max);
        // No completion callback is set, so the countdown here does not trigger a refresh.
        timer.Init(new TimerData(resInfo.Reward_elite.Expires_in), null);

        // Unlike the battle view, this one is gated on the legion field being present in the
        // response. A missing opponent legion still hides the block.
        if (resInfo.__isset.legion) {
            guildObject.SetActiveEx (true);

            barPower.SetValue(100, resInfo.Reward_elite.Mylegion_damage_pct, 100);
            myPowerPct.SetText(resInfo.Reward_elite.Mylegion_damage_pct.ToString() + "%");

            int pct = 100 - resInfo.Reward_elite.Mylegion_damage_pct;
            enemyPowerPct.SetText(pct.ToString() + "%");

            if (resInfo.__isset.legion) {
                labelLegionName.SetText(resInfo.Legion.Name);
                emblem_me.SetEmblem(resInfo.Legion);
            } else {
                guildObject.SetActiveEx(false);
            }
            
            if (resInfo.__isset.opp_legion) {
                labelEnemyLegionName.SetText(resInfo.Opp_legion.Name);;
                emblem_enemy.SetEmblem(resInfo.Opp_legion);
            } else {
                guildObject.SetActiveEx(false);
            }
        } else {
            guildObject.SetActiveEx (false);
        }

        string version = string.Empty;

        // The first ranker fills the MVP cell. Without rankers, the MVP cell is hidden.
        if (resInfo.Reward_elite.Rankers.Count >= 1) {
           MsgRaidRanker mvpMsg = resInfo.Reward_elite.Rankers.Get (0);
            if (mvpMsg != null) {
                mvp.hero.SetThumbnail (mvpMsg.Card_id);

                // The MVP name gets color markup when it matches the lord's name. Legion matching
                // then picks the ally or enemy background.
                if (mvpMsg.Name == Net.Instance.GetLord ().Name) {
                    mvp.name.SetText ("[00ff00]Lv.{0} {1}[-]", mvpMsg.Level, mvpMsg.Name);
                } else {
                    mvp.name.SetText ("Lv.{0} {1}", mvpMsg.Level, mvpMsg.Name);
                }

                if (mvpMsg.Legion_id == Net.Instance.GetLord ().Legion_id) {
                    mvp.sprite_bg.spriteName = "box_raidhistory_ally";
                } else {
                    mvp.sprite_bg.spriteName = "box_raidhistory_enemy";
                }

                mvp.damage.SetText ("{0:N0}", mvpMsg.Damage);
                mvp.time.gameObject.SetActiveEx (false);
            }
        } else {
            mvp.gameObject.SetActiveEx (false);
        }
        float num = 0;

        // The shifts add up. With the MVP shown and the guild hidden, the grid moves down 150 and
        // then up 220, a net of 70 up, while the MVP moves up 220.
        if (mvp.gameObject.activeInHierarchy) {
            historyGrid.gameObject.GetComponent<Transform>().AddLocalPositionY(-150);
            num += 200;

        }
        if (!guildObject.activeInHierarchy) {
            historyGrid.gameObject.GetComponent<Transform>().AddLocalPositionY(220);
            mvp.gameObject.GetComponent<Transform>().AddLocalPositionY(220);
        }

        OnHistory();
    }

    [System.Obsolete]
    public MsgHero GetBestRaidHero() {
        MsgHero bestHero = null;
        if(resInfo.Active_elite == null)
            return null;
        foreach (MsgHero hero in resInfo.Active_elite.Heroes) {
            if (hero.Hp > 0) {
                if (bestHero == null) {
                    bestHero = hero;
                } else if (bestHero.Atk < hero.Atk)
                    bestHero = hero;
            }
        }
        if (bestHero == null) {
            foreach (MsgHero hero in resInfo.Active_elite.Heroes) {
                if (bestHero == null) {
                    bestHero = hero;
                } else if (bestHero.Atk < hero.Atk)
                    bestHero = hero;
            }
        }
        return bestHero;
    }

    protected override void OnFocusImpl (bool focus, object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode () {
        // Keeps the top menu in STAY mode while this popup is shown.
        return TopMenu.UI_MODE.STAY;
    }

    /// <summary>
    /// Scrolls the history view to its last row when there is at least one row and a scroll view
    /// among the grid's parents.
    /// </summary>
    private void ScrollToLast() {
        int count = historyGrid.GetContentsRowCount ();
        if (count > 0) {
		    UIScrollView scrollView = historyGrid.GetComponentInParent<UIScrollView>();
            Transform last = historyGrid.GetCell(count - 1, 0);
            if (scrollView != null) {
                scrollView.ScrollVerticalTo(last, true);
            }
        }
    }

    /// <summary>
    /// Works like ScrollToLast, but first moves the last cell by delta on the y axis, so the scroll
    /// target is offset by that amount.
    /// </summary>
    private void ScrollToLast(float delta) {
        
        int count = historyGrid.GetContentsRowCount ();
        if (count > 0) {
            UIScrollView scrollView = historyGrid.GetComponentInParent<UIScrollView>();
            Transform last = historyGrid.GetCell(count - 1, 0);
            if (scrollView != null) {
                last.AddLocalPositionY (delta);
                scrollView.ScrollVerticalTo(last, true);
            }
        }
    }
}
