/*
 * Arena screen popup. GetContents fetches the arena state from the server into the arena field.
 * SetContents then fills lordInfo slot 0 with the local lord and slot 1 with the current opponent,
 * and SetContentsLazy loads the hero skeleton views. Buttons bound in Init handle refresh, attack,
 * the ranking popup and the reward popup. The attack path runs a peace check, resource checks, a
 * hero index fetch and AttackPopup deck selection before it sends the battle request and loads the
 * battle scene. The arena field holds data only from GetContents or OnRefresh until PostClose
 * clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using System;
using valvanor.ngui;
using valvanor.scene;

public class ArenaBattlePopup : PopupBase
{
    /// <summary>
    /// Widget names that Init binds to click handlers. ATTACK_BUTTON is also passed to GetButton in
    /// SetContents to switch the attack button on or off.
    /// </summary>
    private const string REFRESH_BUTTON = "refresh_btn";
    public const string ATTACK_BUTTON = "attack_btn";
    private const string BUY_BUTTON = "buy_arena_btn";
    private const string RANK_BUTTON = "rank_btn";
    private const string REWARD_BUTTON = "info_btn";

    /// <summary>
    /// Labels and views for one side of the match. The inspector-assigned lordInfo array is indexed
    /// 0 for the local lord and 1 for the opponent, so it needs at least two entries.
    /// </summary>
    [Serializable]
    public class LordInfo
    {
        public UILabel name;
        public UILabel guild;
        public UILabel rank;
        public UILabel rankDelta;
        public UILabel league;
        public UILabel winCount;
        public HeroSkeletonView view;
        public UILabel medal;
        public LegionEmblem emblem;
        public TexLoader texLeague;
    }

    public LordInfo[] lordInfo;
    public UILabel scoutGold;
    public UILabel scoutFood;
    public UILabel remainedMorale;
    public UIGridLayout moraleGrid;
    public ObjSwitch arenaSwitch;

    public Information tooltip_info;

    /// <summary>
    /// Latest arena response. GetContents and OnRefresh set it, SetContents, SetContentsLazy and
    /// OnAttack read it, and PostClose clears it.
    /// </summary>
    private MsgArena arena;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(REFRESH_BUTTON, OnRefresh);
        window.AddCallback(ATTACK_BUTTON, OnAttack);
        window.AddCallback(BUY_BUTTON, OnBuyArena);
        window.AddCallback(RANK_BUTTON, OnRankArena);
        window.AddCallback(REWARD_BUTTON, OnRewardArena);
    }

    protected override void PreOpen()
    {
        tooltip_info.Init(Message.Get("2942"));
    }

    protected override void PostOpen()
    {
        ReplayDialog.OpenCityGuideForTheFirstTime(CityId.portal);
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        top_info = new TopMenuInfo(string.Empty);
        Net.Instance.GetArenaInfo(delegate (MsgArena res)
        {
            arena = res;
            // The callback fires only after arena has been assigned from the response.
            callback.Invoke();
        });
    }

    protected override void SetContents()
    {
        MsgLord lord = Net.Instance.GetLord();
        lordInfo[0].name.SetLevel(lord.Villains_level);
        // SetLevel writes the level text first, and SetText then puts the name after it. If
        // SetLevel left "12" and Name is "Kai", the label reads "12 Kai".
        lordInfo[0].name.SetText("{0} {1}", lordInfo[0].name.text, lord.Name);
        // The guild name is wrapped in parentheses only when it is non-empty, and an empty name
        // clears the label instead of showing "()". Family_name must not be null, because Length
        // is read from it.
        if (lord.Family_name.Length > 0)
        {
            lordInfo[0].guild.SetTextOrHyphen(lord.Family_name);
            lordInfo[0].guild.SetText("({0})", lordInfo[0].guild.text);
        }
        else
        {
            lordInfo[0].guild.SetText(string.Empty);
        }

        lordInfo[0].rank.SetRank(lord.Rank, lord.Rank_delta);
        // GetLeague returns null for an unknown id and Name is read without a check, so
        // lord.League must match a league in settings.
        lordInfo[0].league.SetText(GetLeague(lord.League).Name);

        lordInfo[0].winCount.SetPlainNumber(lord.Arena_win_count);
        lordInfo[0].medal.SetNumber(lord.Medal_remains);
        lordInfo[0].texLeague.SetLeagueIcon(GetLeague(lord.League).Type_league);

        // Remaining attacks: with Attack_count_max 5 and Attack_count 2, the label shows 3.
        int remainMorale = arena.Attack_count_max - arena.Attack_count;
        remainedMorale.SetPlainNumber(remainMorale);

        // The attack button is enabled and the opponent panel switched on only while the server
        // has supplied an opponent.
        GetButton(ATTACK_BUTTON).SetButtonActive(arena.Opponent != null);
        arenaSwitch.Set(arena.Opponent != null);

        if (arena.Opponent != null)
        {
            MsgLegionMember opp_lord = arena.Opponent.Opp_lord;
            lordInfo[1].name.SetLevel(opp_lord.Level);
            lordInfo[1].name.SetText("{0} {1}", lordInfo[1].name.text, opp_lord.Name);
            if (opp_lord.Family_name.Length > 0)
            {
                lordInfo[1].guild.SetTextOrHyphen(opp_lord.Family_name);
                lordInfo[1].guild.SetText("({0})", lordInfo[1].guild.text);
            }
            else
            {
                lordInfo[1].guild.SetText(string.Empty);
            }
            lordInfo[1].rank.SetRank(opp_lord.Rank, opp_lord.Rank_delta);
            lordInfo[1].league.SetText(GetLeague(opp_lord.League).Name);

            lordInfo[1].winCount.SetPlainNumber(arena.Opponent.Arena_win_count);

            lordInfo[1].medal.SetNumber(opp_lord.Medal_remains);
            lordInfo[1].texLeague.SetLeagueIcon(GetLeague(opp_lord.League).Type_league);

            scoutGold.SetPlainNumber(arena.Opponent.Gold);
            scoutFood.SetPlainNumber(arena.Opponent.Food);
            moraleGrid.SetDummyModel(arena.Opponent.Need_morale);
        }
        else
        {
            // With no opponent, the numeric fields are zeroed. The opponent's name, guild and
            // league labels keep whatever text they held before.
            lordInfo[1].texLeague.Clear();
            lordInfo[1].rank.SetPlainNumber(0);
            lordInfo[1].medal.SetPlainNumber(0);
            lordInfo[1].winCount.SetPlainNumber(0);
            scoutGold.SetPlainNumber(0);
            scoutFood.SetPlainNumber(0);
        }
    }

    /// <summary>
    /// The opponent's skeleton view is shown and loaded from its head hero only when an opponent
    /// exists. Otherwise it is hidden.
    /// </summary>
    protected override void SetContentsLazy()
    {
        MsgLord lord = Net.Instance.GetLord();
        lordInfo[0].view.Load(lord.Card_id);
        if (arena.Opponent != null)
        {
            MsgLegionMember opp_lord = arena.Opponent.Opp_lord;
            lordInfo[1].view.SetActiveEx(true);
            lordInfo[1].view.Load(opp_lord.Head_hero.Card_id);
        }
        else
        {
            lordInfo[1].view.SetActiveEx(false);
        }
    }

    protected override void PreClose()
    {
    }

    protected override void PostClose()
    {
        // Dropping the response makes a reopened popup show the data fetched by GetContents.
        arena = null;
    }

    public static void Open(System.Action<ArenaBattlePopup> callback = null)
    {
        PopupManager.Open<ArenaBattlePopup>(null, callback);
    }

    /// <summary>
    /// Requests a new arena state and redraws through Refresh using the returned response.
    /// </summary>
    private void OnRefresh()
    {
        Net.Instance.RefreshArena(delegate (MsgArena res)
        {
            arena = res;
            Refresh();
        });
    }

    private void OnBuyArena()
    {
        MsgLord lord = Net.Instance.GetLord();
    }

    private void OnAttack()
    {
        // The body runs only when CheckPeace invokes it. It then needs one attack chance and the
        // opponent's Need_morale in morale. arena.Opponent is read without a null check, so this
        // relies on the attack button being inactive when there is no opponent.
        AttackPopup.CheckPeace(delegate ()
        {
            if (Net.Instance.CheckResourceEnough(1, com.evlalix.network.NavigatorCondiType.ATTACK_CHANCE, null) && Net.Instance.CheckResourceEnough(arena.Opponent.Need_morale, com.evlalix.network.NavigatorCondiType.MORALE, null))
            {
                Net.Instance.GetHeroIndex(false, delegate (MsgHeroIndexResponse popup)
                {
                    HeroMap _heroMap = Net.Instance.GetHeroes();
                    // The identity ConvertAll builds a new list of the heroes held in the hero
                    // map.
                    List<MsgHero> _deckList = _heroMap.GetHeroes().ConvertAll(delegate(MsgHero h) { return h; });
                    List<MsgHero> _target = arena.Opponent.Heroes;
                    List<MsgTactic> _tacticList = Net.Instance.GetSetting().Raid_tactics;
                    var opp = arena.Opponent.Opp_lord;
                    // The deck setup takes the opponent's heroes as the target, the player's
                    // heroes as the deck and the raid tactics from settings.
                    AttackPopupData data = new AttackPopupData(AttackPopup.DECK.E_DECK_ARENA, "ARENA", opp.Name, opp.Family_name, _target, _deckList, _tacticList, false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 5, false);
                    AttackPopup.Open(data, delegate (AttackPopup atkPopup)
                    {
                        // Runs when the deck is confirmed: the chosen hero ids and slot indexes
                        // become the battle request.
                        MsgArenaBattleRequest req = new MsgArenaBattleRequest();
                        req.Hero_ids = atkPopup.GetHeroIds();
                        req.Slot_ids = atkPopup.GetSlotIndex();
                        Net.Instance.AttackArena(req, delegate (MsgArenaBattleResponse res)
                        {
                            // Both outcomes load the same battle scene. After a win the arena
                            // popup reopens, and after a loss an event opens the navigator for
                            // BATTLE_ARENA.
                            if (res.Report.AmIWinner())
                            {
                                BattleScene.Load(res.Report_id, res.Report, "colosseum", "colosseum", delegate
                                {
                                    PopupManager.Open<ArenaBattlePopup>();
                                });
                            }
                            else
                            {
                                BattleScene.Load(res.Report_id, res.Report, "colosseum", "colosseum", delegate
                                {
                                    EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_ARENA);
                                });
                            }

                            // The attack popup is closed right after BattleScene.Load is called,
                            // whatever the outcome.
                            atkPopup.Close();
                        });
                    });
                });
            }
        });
    }

    private void OnRankArena()
    {
        ArenaLordRankPopup.Open();
    }

    private void OnRewardArena()
    {
        ArenaInfoPopup.Open(0);
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    /// <summary>
    /// Searches the settings leagues in order and returns the first entry whose Id matches. Returns
    /// null when no entry matches.
    /// </summary>
    public static MsgLeague GetLeague(string leagueId)
    {
        MsgSetting setting = Net.Instance.GetSetting();
        foreach (MsgLeague l in setting.Leagues)
        {
            if (l.Id == leagueId)
            {
                return l;
            }
        }
        return null;
    }
}
