/*
 * Shows one den slot: its name, occupation progress, accumulated reward, the top three occupation
 * ranking and the player's own rank. It offers enter, retreat or empty-slot enter depending on who
 * holds the slot. PopupManager passes a DenSlotCellData seed to GetContents, SetContents renders
 * it, and the "den.changed" event reruns SetContents with fresh slot info. Two coroutines drive
 * live progress: one counts the defender's occupation time up, the other counts the attack
 * cooldown down and hides the action buttons until it ends. OnEnter reloads heroes from the server
 * before it opens the confirmations and the attack popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class DenSlotPopup : PopupBase
{
    public UILabel title;
    public UILabel desc;
    public UILabel lord_name;
    public UILabel occupation_time;
    public UILabel occupation_time2;
    public UILabel entrance;
    public UILabel retreat;
    public UILabel enterBtnLabel;
    public UILabel retreatBtnLabel;
    public UIButton enterBtn;
    public UIButton retreatBtn;
    public UIButton emptyEnterBtn;
    public TexLoader enterIcon;
    public TexLoader retreatIcon;
    public TexLoader accumulatedIcon;

    public UILabel me;
    public UILabel first;
    public UILabel second;
    public UILabel third;

    public UILabel slot_gold;
    public UILabel my_time;
    public UILabel first_time;
    public UILabel second_time;
    public UILabel third_time;
    public UILabel my_rank;

    /// <summary>
    /// Seed passed to Open. It holds the slot info plus the entrance fee, maximum amount and attack
    /// cooldown used when rendering and entering.
    /// </summary>
    DenSlotCellData data;
    /// <summary>
    /// Kept equal to data.slotInfo; RefreshContents reassigns both together.
    /// </summary>
    public MsgDenSlotInfo slotInfo;

    public UIGridLayout hero_grid;

    public UIProgressBar cooltime_bar;
    public UIProgressBar occupationBar;
    public UILabel currentCooltime;

    protected override void Init(UIWindow window)
    {
        // Any sender of "den.changed", including this popup's own attack results, re-renders it; a
        // non-null payload replaces the slot info.
        RegisterEvent("den.changed", RefreshContents);
    }

    protected override void PreOpen() { }
    protected override void PreClose() { }

    protected override void PostOpen()
    { }

    protected override void PostClose()
    {
    }

    protected override void SetContentsLazy()
    { }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        // The seed is expected to be a DenSlotCellData; any other type leaves data null and the
        // next line throws.
        data = seed as DenSlotCellData;
        slotInfo = data.slotInfo;
        // Nothing is loaded remotely, so the callback runs at once.
        callback();
    }

    protected override void SetContents()
    {
        title.text = slotInfo.Slot_name;
        desc.text = slotInfo.Slot_desc;

        GameEx.SetTimeDurationReadable(occupation_time, slotInfo.Current_defence_time);
        UIProgressBarEx.SetValue(occupationBar, slotInfo.Current_defence_time, slotInfo.Max_defence_time);
        // Both times are in seconds; multiplying by 10,000,000 turns them into 100-nanosecond
        // ticks before formatting, so 90 s becomes 900,000,000.
        UILabelEx.SetText(occupation_time2, "{0}/{1}", new object[]
        {
            TimeUtil.ToHumanText(slotInfo.Current_defence_time * 10000000L),
            TimeUtil.ToHumanText(slotInfo.Max_defence_time * 10000000L)
        });

        // Hidden on every render. The cooldown block at the end shows it again only while a
        // cooldown runs, and hiding it also makes a running CheckCoolTime stop at its next check.
        cooltime_bar.SetActiveEx(false);

        var typeStr = (slotInfo.Reward_type == "GOLD") ? Message.Get("1102") : Message.Get("1103");

        UILabelEx.SetText(slot_gold, "{0} / {1}", new object[]
        {
            string.Format("{0:n0}", slotInfo.Accumulate_amount.ToString()),
            string.Format("{0:n0}", data.max_amount)
        });

        // my

        UILabelEx.SetText(me, Net.Instance.GetLord().Name);
        // no one
        UILabelEx.SetText(first, string.Empty);
        // Rank names and their times are cleared first, so a shorter ranking list leaves empty
        // rows instead of values from an earlier render.
        UILabelEx.SetText(second, string.Empty);
        UILabelEx.SetText(third, string.Empty);

        UILabelEx.SetText(my_time, string.Empty);
        UILabelEx.SetText(first_time, string.Empty);
        UILabelEx.SetText(second_time, string.Empty);
        UILabelEx.SetText(third_time, string.Empty);

        // My_rank 0 is shown as a dash; the ranking loops below may overwrite either value with a
        // position from the sorted list.
        if (slotInfo.My_rank == 0)
        {
            UILabelEx.SetText(my_rank, "-");
        }
        else
        {
            UILabelEx.SetText(my_rank, slotInfo.My_rank.ToString());
        }

        accumulatedIcon.SetRewardIcon(slotInfo.Reward_type);

        // Cleared on each render so refreshes do not pile up hero cells; only occupied slots fill
        // it again.
        hero_grid.Clear();

        // Stops the seize and cooldown timers of the previous render so a refresh does not run two
        // timers over the same bar.
        StopAllCoroutines();

        if (!slotInfo.Is_empty)
        {
            // For an occupied slot, enter is the default button; the defender check below swaps it
            // for retreat.
            enterBtn.SetActiveEx(true);
            retreatBtn.SetActiveEx(false);
            emptyEnterBtn.SetActiveEx(false);

            enterIcon.SetRewardIcon(slotInfo.Reward_type);
            retreatIcon.SetRewardIcon(slotInfo.Reward_type);

            if (slotInfo.Heroes != null)
            {
                hero_grid.SetModel(this, slotInfo.Heroes);
            }

            // The holder gets a retreat button that shows the accumulated defence amount. It calls
            // OnEnter, which takes the retreat path for the holder.
            if (AmIDefender())
            {
                enterBtn.SetActiveEx(false);
                retreatBtn.SetActiveEx(true);

                UILabelEx.SetText(retreatBtnLabel, " {0}", Message.Get("1027"));
                UILabelEx.SetText(retreat, "x {0}", data.slotInfo.Accumulate_defence_amount.ToString());
                retreatBtn.SetCallback(OnEnter);
            }
            else
            {
                UILabelEx.SetText(enterBtnLabel, " {0}", Message.Get("2011"));
                UILabelEx.SetText(entrance, "x {0}", data.entrance_fee.ToString());
            }

            // Set in both cases. For the holder the enter button is hidden, so this only matters
            // for other lords.
            enterBtn.SetCallback(OnEnter);

            lord_name.text = slotInfo.Lord_simple.Lord_name;

            // The holder's own time is the live current defence time; anyone else sees their
            // stored occupation time.
            if (slotInfo.Lord_simple.Lord_id == Net.Instance.GetLord().Id)
            {
                GameEx.SetTimeDurationReadable(my_time, slotInfo.Current_defence_time);
                UILabelEx.SetText(me, Net.Instance.GetLord().Name);
            }
            else
            {
                GameEx.SetTimeDurationReadable(my_time, slotInfo.My_occupation_time);
                UILabelEx.SetText(me, Net.Instance.GetLord().Name);
            }

            if (slotInfo.Ranking_infos != null)
            {
                // The holder's ranking entry gets the live defence time before sorting, so the
                // current defender ranks by the ongoing time. Entries are matched by lord name,
                // not id.
                foreach (var node in slotInfo.Ranking_infos)
                {
                    if (node.Lord_name == slotInfo.Lord_simple.Lord_name)
                    {
                        node.Occupation_time = slotInfo.Current_defence_time;
                    }
                }
            }

            if (slotInfo.Ranking_infos != null)
            {                
                if(slotInfo.Ranking_infos.Count > 1)
                {
                    // Sorts by occupation time, longest first: times 120, 300 and 45 become 300,
                    // 120, 45.
                    slotInfo.Ranking_infos.Sort((MsgDenSlotRankingInfo x, MsgDenSlotRankingInfo y) =>
                    {
                        return y.Occupation_time.CompareTo(x.Occupation_time);
                    });
                }

                var count = 0;

                // Fills the first, second and third rows from the sorted list. The own-name check
                // runs before the break, so a match at position four still sets rank 4; for
                // entries further down, the rank set above stays.
                foreach(var node in slotInfo.Ranking_infos)
                {
                    if(node.Lord_name == Net.Instance.GetLord().Name)
                    {
                        UILabelEx.SetText(my_rank, (count+1).ToString());
                    }

                    if (count == 0)
                    {
                        GameEx.SetTimeDurationReadable(first_time, slotInfo.Ranking_infos[0].Occupation_time);
                        UILabelEx.SetText(first, slotInfo.Ranking_infos[0].Lord_name);
                    }
                    else if (count == 1)
                    {                        
                        GameEx.SetTimeDurationReadable(second_time, slotInfo.Ranking_infos[1].Occupation_time);
                        UILabelEx.SetText(second, slotInfo.Ranking_infos[1].Lord_name);
                    }
                    else if (count == 2)
                    {
                        GameEx.SetTimeDurationReadable(third_time, slotInfo.Ranking_infos[2].Occupation_time);
                        UILabelEx.SetText(third, slotInfo.Ranking_infos[2].Lord_name);
                    }
                    else
                    {
                        break;
                    }
                    count++;
                }
            }

            // Counts the occupation bar up from the current defence time to the maximum.
            StartCoroutine(CheckSeizeTime(slotInfo.Current_defence_time, slotInfo.Max_defence_time));
        }
        else
        {
            // empty slot
            enterBtn.SetActiveEx(false);
            // For an empty slot only the empty-enter button shows, with no holder name, heroes or
            // seize timer; the ranking is still sorted and shown.
            emptyEnterBtn.SetActiveEx(true);
            retreatBtn.SetActiveEx(false);

            emptyEnterBtn.SetCallback(OnEnter);
            lord_name.text = "-";

            if (slotInfo.Ranking_infos != null)
            {
                if(slotInfo.Ranking_infos.Count > 1)
                {
                    slotInfo.Ranking_infos.Sort((MsgDenSlotRankingInfo x, MsgDenSlotRankingInfo y) =>
                    {
                        return y.Occupation_time.CompareTo(x.Occupation_time);
                    });
                }

                // There is no holder here, so no live time is patched into the entries before they
                // are listed.
                GameEx.SetTimeDurationReadable(my_time, slotInfo.My_occupation_time);
                UILabelEx.SetText(me, Net.Instance.GetLord().Name);
                var count = 0;

                foreach (var node in slotInfo.Ranking_infos)
                {
                    if (node.Lord_name == Net.Instance.GetLord().Name)
                    {
                        UILabelEx.SetText(my_rank, (count + 1).ToString());
                    }

                    if (count == 0)
                    {
                        GameEx.SetTimeDurationReadable(first_time, slotInfo.Ranking_infos[0].Occupation_time);
                        UILabelEx.SetText(first, slotInfo.Ranking_infos[0].Lord_name);
                    }
                    else if (count == 1)
                    {
                        GameEx.SetTimeDurationReadable(second_time, slotInfo.Ranking_infos[1].Occupation_time);
                        UILabelEx.SetText(second, slotInfo.Ranking_infos[1].Lord_name);
                    }
                    else if (count == 2)
                    {
                        GameEx.SetTimeDurationReadable(third_time, slotInfo.Ranking_infos[2].Occupation_time);
                        UILabelEx.SetText(third, slotInfo.Ranking_infos[2].Lord_name);
                    }
                    else
                    {
                        break;
                    }

                    count++;
                }
            }
        }

        // The cooldown after an attack applies to everyone except the holder of an occupied slot.
        // With attack_cooltime 60 and Time_after_attack 20, all action buttons are hidden and the
        // cooldown bar shows for the remaining 40 seconds.
        if (slotInfo.Time_after_attack > 0)
        {
            if ((!slotInfo.Is_empty) && (AmIDefender()))
            {
            }
            else
            {
                if (slotInfo.Time_after_attack < data.attack_cooltime)
                {
                    enterBtn.SetActiveEx(false);
                    emptyEnterBtn.SetActiveEx(false);
                    retreatBtn.SetActiveEx(false);

                    cooltime_bar.SetActiveEx(true);

                    // Runs alongside the seize timer; when it ends it re-renders the popup with
                    // the buttons restored.
                    StartCoroutine(CheckCoolTime(slotInfo.Time_after_attack, data.attack_cooltime));
                }
            }            
        }
    }

    void RefreshContents(object o)
    {        
        // A null payload re-renders the current slot info unchanged.
        if(o != null)
        {
            data.slotInfo = o as MsgDenSlotInfo;
            slotInfo = data.slotInfo;
        }        

        SetContents();
    }

    /// <summary>
    /// Compares the holder's lord id with the player's. Every caller checks Is_empty first, so
    /// Lord_simple is read only for occupied slots.
    /// </summary>
    bool AmIDefender()
    {
        return slotInfo.Lord_simple.Lord_id == Net.Instance.GetLord().Id;
    }

    IEnumerator CheckSeizeTime(int currentTime, int maxTime)
    {
        // Works in 0.2-second ticks, five per second: times counts ticks, so times / 5 is whole
        // seconds and the display updates once per second. With current 30 and max 60 it starts at
        // tick 150 and finishes after tick 300, about 30 seconds later.
        var times = (5 * currentTime);

        while (times <= (maxTime * 5))
        {
            if (times % 5 == 0)
            {
                UIProgressBarEx.SetValue(occupationBar, (times / 5), maxTime);
                UILabelEx.SetText(occupation_time, Message.Get("8026"), (times / 5 / 60).ToString());
                UILabelEx.SetText(occupation_time2, "{0}/{1}", new object[]{
                    TimeUtil.ToHumanText(times / 5 * 10000000L),
                    TimeUtil.ToHumanText(slotInfo.Max_defence_time * 10000000L)
                });
            }

            yield return new WaitForSeconds(0.2f);

            // Stops once the bar's object is no longer active and enabled.
            if (!occupationBar.isActiveAndEnabled)
            {
                yield break;
            }                

            times += 1;
        }
    }

    void OnEnter()
    {
        // Refreshes the hero index from the server first, so the hero list below reflects the
        // current heroes.
        Net.Instance.GetHeroIndex(false, (MsgHeroIndexResponse response) => {

            HeroMap heroes = Net.Instance.GetHeroes();
            List<MsgHero> msgList = heroes.GetHeroes().ConvertAll((MsgHero h) => { return h; });
            List<MsgHero> myHeroCanAttack = new List<MsgHero>();
            var is_might_limit = false;

            // A non-zero might limit reaches the attack popup only as a flag.
            if (slotInfo.Might_limit != 0)
            {
                is_might_limit = true;
            }

            // Keeps only the player's heroes whose ids appear in Available_hero_ids, in that
            // list's order; ids with no local hero are skipped.
            foreach (var hero_id in slotInfo.Available_hero_ids)
            {
                foreach (var local_hero in msgList)
                {
                    if (local_hero.Id == hero_id)
                    {
                        myHeroCanAttack.Add(local_hero);
                        break;
                    }
                }
            }

            // There are three outcomes: the holder retreats, another lord pays the entrance fee
            // and attacks, or anyone takes an empty slot with no fee confirmation and no battle
            // replay.
            if (!slotInfo.Is_empty)
            {
                if (AmIDefender())
                {
                    // retreat

                    var req = new MsgDenRetreatRequest();
                    req.Slot_id = slotInfo.Slot_id;

                    ConfirmPopup.OpenMessage("1027", "2059", "OK", (ConfirmPopup ans) =>
                    {
                        if (ans.GetClickedButton() == "ok_button")
                        {
                            Net.Instance.DenSlotRetreat(req, (MsgDenRetreatResponse res) =>
                            {
                                // The popup closes after a retreat instead of refreshing.
                                Close();

                                TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("8017"));
                            });
                        }
                    });

                    return;
                }

                var typeStr = (slotInfo.Reward_type == "GOLD") ? Message.Get("1102") : Message.Get("1103");

                ConfirmPopup.OpenMessage("6179", Message.Get("8014", data.entrance_fee, typeStr), "OK", (ConfirmPopup ans) =>
                {
                    if (ans.GetClickedButton() == "ok_button")
                    {
                        // The fee is checked against gold when the reward type is GOLD and against
                        // food otherwise; if it is short, nothing more happens here.
                        var isEnough = Net.Instance.CheckResourceEnough(data.entrance_fee, (slotInfo.Reward_type == "GOLD") ? NavigatorCondiType.GOLD : NavigatorCondiType.FOOD);
                        if (isEnough)
                        {
                            // The enemy lineup is the holder's heroes, arranged by the slot's hero
                            // slot ids.
                            var my_hero = slotInfo.Heroes.Serialize(slotInfo.Hero_slot_ids);
                            var hero_filter = new HeroCellFilter(HeroSelectView.DefaultSelectableFilter);
                            var attackPopupData = new AttackPopupData(AttackPopup.DECK.E_DECK_DEN, "DEN"
                                                        , Net.Instance.GetLord().Name
                                                        , Net.Instance.GetLord().Name
                                                        , my_hero
                                                        , myHeroCanAttack
                                                        , null
                                                        , false
                                                        , hero_filter
                                                        , slotInfo.Slot_capacity
                                                        , is_might_limit);

                            AttackPopup.Open(attackPopupData, (AttackPopup p) =>
                            {
                                var req = new MsgDenAttackslotRequest();

                                req.Slot_id = data.slotInfo.Slot_id;
                                // Slot positions and hero ids come from the player's picks in the
                                // attack popup.
                                req.Slot_ids = p.GetSlotIndex();
                                req.Hero_ids = p.GetHeroIds();
                                req.Is_empty = false;

                                Net.Instance.DenSlotAttack(req, (MsgDenAttackslotResponse res) =>
                                {
                                    p.Close();

                                    BattleScene.Load(res.Report_id, res.Report
                                        , SceneStack.GetCurrentScene()
                                        , SceneStack.GetCurrentScene()
                                        , () =>
                                        {
                                            // Broadcast after the battle replay, so this popup,
                                            // registered in Init, re-renders with the new slot
                                            // state.
                                            EventComponent.SendEvent("den.changed", res.Slot_info);

                                            if (MsgBattleReportEx.AmIWinner(res.Report))
                                            {
                                                TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("8015"), (TitleMessagePopup callback) =>
                                                {
                                                    DenJackpotPopup.Open(new DenJackpotPopupData(res.Is_hit_the_jackpot));
                                                });
                                            }
                                            else
                                            {
                                                TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("5496"), (TitleMessagePopup callback) => 
                                                {
                                                    // Only the losing path applies Gain_rewards here;
                                                    // both paths then open the jackpot popup with the
                                                    // hit flag.
                                                    Net.Instance.SetRewardsGain(res.Gain_rewards, null);
                                                    DenJackpotPopup.Open(new DenJackpotPopupData(res.Is_hit_the_jackpot));
                                                });
                                            }
                                        });
                                });
                            });
                        }
                    }
                });
            }
            else
            {
                // An empty slot has no enemy heroes.
                var my_hero = new List<MsgHero>();
                var hero_filter = new HeroCellFilter(HeroSelectView.DefaultSelectableFilter);
                var attackPopupData = new AttackPopupData(AttackPopup.DECK.E_DECK_DEN, "DEN"
                                            , Net.Instance.GetLord().Name
                                            , Net.Instance.GetLord().Name
                                            , my_hero
                                            , myHeroCanAttack
                                            , null
                                            , false
                                            , hero_filter
                                            , slotInfo.Slot_capacity
                                            , is_might_limit);

                AttackPopup.Open(attackPopupData, (AttackPopup p) =>
                {
                    var req = new MsgDenAttackslotRequest();

                    req.Slot_id = data.slotInfo.Slot_id;
                    req.Slot_ids = p.GetSlotIndex();
                    req.Hero_ids = p.GetHeroIds();
                    req.Is_empty = true;

                    Net.Instance.DenSlotAttack(req, (MsgDenAttackslotResponse res) =>
                    {
                        // Refreshes this popup before closing the attack popup; no battle is
                        // replayed for an empty slot.
                        EventComponent.SendEvent("den.changed", res.Slot_info);

                        p.Close();

                        TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("8015"));
                    });
                });
            }
        });
    }

    IEnumerator CheckCoolTime(int currentTime, int maxTime)
    {
        // Uses the same 0.2-second tick scheme as CheckSeizeTime but shows the remaining seconds:
        // current 20 and max 60 first show 40, then count down to 0.
        var times = (5 * currentTime);

        while (times <= (maxTime * 5))
        {
            if (times % 5 == 0)
            {
                UIProgressBarEx.SetValue(cooltime_bar, (times / 5), maxTime);

                var remain = maxTime - (times / 5);
                GameEx.SetTimeDurationReadable(currentCooltime, remain);
            }

            yield return new WaitForSeconds(0.2f);

            if (!cooltime_bar.isActiveAndEnabled)
            {
                yield break;
            }

            times += 1;
        }

        // Marks the cooldown as finished, so the re-render's check Time_after_attack <
        // attack_cooltime fails and the buttons come back.
        data.slotInfo.Time_after_attack = data.attack_cooltime;
        slotInfo.Time_after_attack = data.attack_cooltime;

        SetContents();
    }

    public static void Open(DenSlotCellData data, Action<DenSlotPopup> callback = null)
    {
        // The data becomes the seed that PopupManager hands to GetContents.
        PopupManager.Open<DenSlotPopup>(data, callback);
    }
}
