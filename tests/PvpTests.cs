using System.Linq;
using TTypes;
using UnityEngine;
using Xunit;

// PvP modes as jobs from their handlers. The arena from the city's arena quest (its guide button) to
// ArenaBattlePopup, whose attack button opens the deck and attacks the rival and whose rank button shows the
// lords' ranking. The dimension tower (CityScene.OnDimensionTower), the colosseum (CityScene.OnColosseum:
// enter, option, fight, and its ranking), the VFC from the colosseum scene (opponents, rank, its defence's
// tactics, a spell unlocked, and the squad of heroes hired by the shop's draws), the
// prison from the city's prison, the arena's leagues and rewards from its info button, and the rescue of
// the lord's captured hero from the explore banner; a fight that loads the battle scene is followed up
// to the load and the fight's answer.
[Collection("UnityEngine")]
public class PvpTests : System.IDisposable
{
    readonly GameServer.Server server;
    readonly StandIn standIn;

    /// <summary>A colosseum battle left running would take the next run of the program back into it; the VFC's defence goes back to none, its unlocked spell locked, its raised spell and spell points as they were.</summary>
    public void Dispose()
    {
        AtRest(server.Account.Colosseum);
        MsgVfcDefenceInfo defence = server.Account.Vfc.Defence_info;
        defence.Heroes.Clear();
        defence.Slot_ids.Clear();
        defence.Defence_spells = new System.Collections.Generic.List<MsgVfcSpellInfo>();
        server.Account.VfcSpells.Mage_spell_infos[1].Is_locked = true;
        server.Account.VfcSpells.Mage_spell_infos[0].Point = 1;
        server.Account.VfcSpells.Remain_spell_point = 3;
    }

    public PvpTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
    }

    /// <summary>From the city to the arena, by the arena quest's guide button.</summary>
    ArenaBattlePopup ToArena()
    {
        Host.ToCity(standIn);
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.QUEST.ToString());
        QuestTab quests = Host.Shown<QuestPopup>().tabs.GetTab<QuestTab>();
        // The general quests' tab (the popup may open on another, as the lord's alert has it).
        Host.Tap(quests.tabButton);
        // The arena quest is the one not done yet: its cell shows the guide button.
        QuestCell arenaQuest = null;
        Assert.True(Host.Wait(() => (arenaQuest = Enumerable.Range(0, quests.grid.GetRowCount())
            .Select(r => quests.grid.GetCellComponent<QuestCell>(r, 0)).FirstOrDefault(c => c != null && c.naviBtn.gameObject.activeSelf)) != null));
        Host.Tap(arenaQuest.naviBtn);
        return Host.Shown<ArenaBattlePopup>();
    }

    [Fact]
    public void TheArenaIsReachedFromTheArenaQuestAndTheRivalIsAttacked()
    {
        ArenaBattlePopup arena = ToArena();
        Assert.Contains("Rival", arena.lordInfo[1].name.text);
        Assert.Equal("5", arena.remainedMorale.text);
        int gold = server.Account.Lord.Gold;

        Host.Tap(arena.GetButtonObject(ArenaBattlePopup.ATTACK_BUTTON));
        AttackPopup attack = Host.Shown<AttackPopup>();
        Assert.True(Host.Wait(() => attack.offenseView.IsLoaded() && attack.defenseView.IsLoaded()));
        EngineLoop.RegisterScene("battle", () => BattleTests.BuildBattle(new GameStart.Start { server = standIn.Url }));
        Host.Tap(attack.GetButtonObject(AttackPopup.ATTACK_BUTTON));
        // The won report's answer closes the deck and loads the battle scene with it; its result lists the gold won.
        Assert.True(Host.Wait(() => !attack.IsVisible() && Application.loadedLevelName == "battle"));
        Assert.Equal("GOLD 100", BattleTests.Played().grid_reward.GetModel().GetItems().Cast<MsgReward>().Select(r => r.Type_reward + " " + r.Value).Single());
        Assert.Equal(1, server.Account.Arena.Attack_count);
        Assert.Equal(gold + server.Account.Arena.Opponent.Gold, server.Account.Lord.Gold);
    }

    [Fact]
    public void TheArenaShowsTheLeaguesAndItsInfoButtonTheRewardsByRankAndTheLeague()
    {
        ArenaBattlePopup arena = ToArena();
        Assert.Equal("JOKER 1", arena.lordInfo[0].league.text);
        Assert.Equal("JOKER 1", arena.lordInfo[1].league.text);

        Host.Tap(arena.GetButtonObject("info_btn"));
        ArenaInfoPopup info = Host.Shown<ArenaInfoPopup>();
        ArenaRewardTab rewards = info.tabs.GetTab<ArenaRewardTab>();
        Assert.True(Host.Wait(() => rewards.IsVisible() && rewards.grid.components.Length == 2));
        ArenaRankCell first = rewards.grid.GetCellComponent<ArenaRankCell>(0, 0), rest = rewards.grid.GetCellComponent<ArenaRankCell>(1, 0);
        Assert.Equal("1", first.rank_one.text);
        Assert.Equal("2 ~ 10", rest.rank.text);
        Assert.Equal("500", rest.grid.GetCellComponent<RankingRewardItemCell>(0, 0).reward.text);
        Assert.EndsWith(": " + server.Account.Lord.Rank, rewards.labelMyRank.text);

        // The league tab: the lord's league and what it gives; its button shows the leagues of its kind.
        LeagueInfoTab league = info.tabs.GetTab<LeagueInfoTab>();
        Host.Tap(league.tabButton);
        Assert.True(Host.Wait(() => league.IsVisible() && league.myleague_name.text == "JOKER 1"));
        Assert.Equal("10%", league.peace_value.text);
        Assert.Equal("5%", league.bonus_value.text);
        Host.Tap(league.leagueBtn[4]);
        LeagueInfoPopup joker = Host.Shown<LeagueInfoPopup>();
        Assert.True(Host.Wait(() => joker.grid.components.Length == 1));
        Assert.Equal("JOKER 1", joker.grid.GetCellComponent<LeagueInfoCell>(0, 0).leagueName.text);
        // Each popup's close button leaves it, back to the one under it.
        Host.Tap(joker.GetButtonObject(PopupBase.CLOSE));
        Assert.True(Host.Wait(() => !joker.IsVisible()));
        Host.Tap(info.GetButtonObject(PopupBase.CLOSE));
        Assert.True(Host.Wait(() => !info.IsVisible() && arena.IsVisible()));
    }

    [Fact]
    public void TheArenaRankingIsShownFromTheArenasRankButton()
    {
        Host.Tap(ToArena().GetButtonObject("rank_btn"));
        ArenaLordRankPopup ranking = Host.Shown<ArenaLordRankPopup>();
        // It opens on the lords around the lord; the other tab lists them from the first.
        ArenaRankTab all = (ArenaRankTab)ranking.tabs.GetTab(0), mine = (ArenaRankTab)ranking.tabs.GetTab(1);
        Assert.True(Host.Wait(() => mine.IsVisible() && mine.lord_grid.components.Length > 0));
        Assert.Contains(mine.lord_grid.components, c => c.GetComponent<LordRankCell>().lordName.text == server.Account.Lord.Name);
        Host.Tap(all.tabButton);
        Assert.True(Host.Wait(() => all.IsVisible() && all.lord_grid.components.Length > 0));
        Assert.Equal("1", all.lord_grid.GetCellComponent<LordRankCell>(0, 0).rank.text);
    }

    /// <summary>From the city's colosseum to the scene's VFC button and its popup.</summary>
    static VFCPopup ToVfc()
    {
        Host.Tap(CityTests.City().buttonHandler, CityId.colosseum.ToString());
        Assert.True(Host.Wait(() => Application.loadedLevelName == "colosseum"));
        Host.Tap(Host.Find<ColosseumScene>().buttonHandler, "pvp_btn");
        return Host.Shown<VFCPopup>();
    }

    /// <summary>The host's part in the colosseum scene: its buttons (the ones its Init reads among them); its silhouettes play no clip.</summary>
    static SceneContent ColosseumContent(params string[] buttons)
    {
        return new SceneContent("colosseum", () => {
            ColosseumScene scene = Host.Find<ColosseumScene>();
            foreach (string button in buttons.Concat(new[] { "pvp_rank_btn", "stop_auto_btn" }).Distinct()) {
                new GameObject(button, typeof(UIButton)).transform.SetParent(scene.buttonHandler.transform, false);
            }
            scene.buttonHandler.InitButtons();
            scene.sillhoutteAnims = new Animation[0];
        });
    }

    /// <summary>The colosseum out of a run and with no best run (the ranking's), its battle (an earlier test's) left behind.</summary>
    static void AtRest(MsgColosseum colosseum)
    {
        colosseum.Status = "IDLE";
        colosseum.Win_count_best = 0;
        colosseum.Battle_id = "";
    }

    [Fact]
    public void AColosseumRunIsEnteredChosenAndFoughtFromTheColosseumScene()
    {
        AtRest(server.Account.Colosseum);
        Host.ToCity(standIn);
        CityScene city = CityTests.City();
        EngineLoop.RegisterScene("battle", () => BattleTests.BuildBattle(new GameStart.Start { server = standIn.Url }));
        using (ColosseumContent("enter_btn", "rank_btn", "city_btn", "info_btn", "vfc_info_btn", "pvp_rank_btn", "pvp_btn", "stop_auto_btn")) {
            Host.Tap(city.buttonHandler, CityId.colosseum.ToString());
            Assert.True(Host.Wait(() => Application.loadedLevelName == "colosseum"));
            ColosseumScene scene = Host.Find<ColosseumScene>();
            Host.Tap(scene.buttonHandler, "enter_btn");
            ColoSelectPopup select = Host.Shown<ColoSelectPopup>();
            Assert.True(Host.Wait(() => select.selectView.GetSelectedHeroes().Count == server.Account.Heroes.Count));
            var heroIds = select.selectView.GetSelectedMsgHeroes().Select(h => h.Id).ToList();
            Host.Tap(select.GetButtonObject("select_btn"));
            if (heroIds.Count < 7) Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject("ok_button"));
            ColoOptionPopup option = Host.Shown<ColoOptionPopup>();
            Assert.Equal(heroIds, server.Account.Fight_hero_ids);
            Assert.True(Host.Wait(() => option.optionGrid.components.Length == 1));
            // The run goes on with the heroes picked at the choice: one of the entered ones is left out.
            ColoHeroCell left = option.heroGrid.GetCellComponent<ColoHeroCell>(0, 0);
            Host.Tap(left.button);
            heroIds.Remove(left.HeroId);
            Host.Tap(option.optionGrid.GetCellComponent<ColosseumOptionCell>(0, 0).button);
            Host.Tap(option.GetButtonObject("start_btn"));
            Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject("ok_button"));
            // The chosen door opens and the fight is asked for by itself; its won report loads the battle.
            Assert.True(Host.Wait(() => Application.loadedLevelName == "battle"));
            Assert.True(BattleScene.data.coloRes.Report.AmIWinner());
            Assert.Equal(heroIds, BattleScene.data.coloRes.Report.Battle_party_attack.Hero_infos.Select(h => h.Hero_before.Id).ToList());
            Assert.Equal(heroIds, server.Account.Fight_hero_ids);
            // The battle scene shows the run's progress and plays each fight to its result, whose close asks
            // for the next; the last one's ends the option's run with its reward, paid, and the next choice.
            int gold = server.Account.Lord.Gold, fights = server.Account.Colosseum.Opponents.Count;
            for (int fight = 0; fight < fights; fight++) {
                Host.Tap(BattleTests.Played().GetButtonObject(PopupBase.BTN_CLOSE));
            }
            ColoResultPopup result = Host.Shown<ColoResultPopup>();
            Assert.Equal(Message.Get("5495", fights), result.resultTxt.text);
            Assert.Equal(gold + server.Account.Colosseum.Options[0].Reward.Value, server.Account.Lord.Gold);
            // Back in the colosseum the streak goes on to the next option.
            Host.Tap(result.GetButtonObject("confirm_btn"));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "colosseum"));
            ColoOptionPopup next = Host.Shown<ColoOptionPopup>();
            Assert.True(Host.Wait(() => next.winCount.text == Message.Get("5481", fights)));
            Assert.Equal("CHOICE", server.Account.Colosseum.Status);
        }
    }

    [Fact]
    public void TheColosseumRankingIsShownFromTheColosseumScenesRankButton()
    {
        AtRest(server.Account.Colosseum);
        Host.ToCity(standIn);
        using (ColosseumContent("rank_btn", "pvp_rank_btn", "stop_auto_btn")) {
            Host.Tap(CityTests.City().buttonHandler, CityId.colosseum.ToString());
            Assert.True(Host.Wait(() => Application.loadedLevelName == "colosseum"));
            Host.Tap(Host.Find<ColosseumScene>().buttonHandler, "rank_btn");
            ColoRankingTab all = Host.Shown<ColoRankingPopup>().tabs.GetTab<ColoRankingTab>();
            Assert.True(Host.Wait(() => all.rankingGrid.components.Length == 2));
            ColoRankerCell first = all.rankingGrid.GetCellComponent<ColoRankerCell>(0, 0);
            Assert.Equal("Lv.1 Rival", first.lordInfo.text);
            Assert.Equal("2", first.winCnt.text);
            // The lord's own row bears the arrow.
            Assert.True(all.rankingGrid.GetCellComponent<ColoRankerCell>(1, 0).arrowObj.activeSelf);
        }
    }

    [Fact]
    public void ATowerFloorIsAttackedFromTheTowerScene()
    {
        Host.ToCity(standIn);
        CityScene city = CityTests.City();
        MsgTower tower = server.Account.Towers[0];
        int tickets = tower.Ticket_remains;
        // The host's part: the scene's buttons, its floor grid's cells and the cursor's texture.
        using (new SceneContent("tower", () => {
            TowerScene scene = Host.Find<TowerScene>();
            foreach (string button in new[] { TowerScene.ENTER_TOWER, TowerScene.INFO_BTN, TowerScene.RESET_BTN, TowerScene.TICKET_BUY_BUTTON }) {
                new GameObject(button, typeof(UIButton)).transform.SetParent(scene.buttonHandler.transform, false);
            }
            scene.buttonHandler.InitButtons();
            scene.gridTower.cellPrefab = Resources.Load<GameObject>("TowerStageCell");
            scene.curTrans.gameObject.AddComponent<UITexture>();
        })) {
            Host.Tap(city.buttonHandler, CityId.tower.ToString());
            Assert.True(Host.Wait(() => Application.loadedLevelName == "tower"));
            TowerScene scene = Host.Find<TowerScene>();
            Assert.True(Host.Wait(() => scene.dispview.activeSelf));
            Assert.Equal(tower.Floor_now.Name, scene.labelTitle.text);
            Assert.Equal(10, scene.gridTower.components.Length);

            Host.Tap(scene.buttonHandler, TowerScene.ENTER_TOWER);
            Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject("ok_button"));
            AttackPopup attack = Host.Shown<AttackPopup>();
            Assert.True(Host.Wait(() => attack.offenseView.IsLoaded() && attack.defenseView.IsLoaded()));
            Host.Tap(attack.GetButtonObject(AttackPopup.ATTACK_BUTTON));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "battle"));
            Assert.True(BattleScene.data.battleTowerRes.Report.AmIWinner());
            Assert.Equal(tower.Id, BattleScene.data.attack_tower.Id);
            Assert.Equal(tickets - 1, tower.Ticket_remains);
        }
    }

    [Fact]
    public void AVfcOpponentIsChosenAndAttackedFromTheColosseumScene()
    {
        AtRest(server.Account.Colosseum);
        Host.ToCity(standIn);
        using (ColosseumContent("pvp_btn", "pvp_rank_btn", "stop_auto_btn")) {
            VFCPopup vfc = ToVfc();
            // The easy opponents, from the difficulty's list.
            Host.Tap(vfc.difficulty.button);
            Assert.True(Host.Wait(() => vfc.difficulty.grid.components.Length == 3));
            Host.Tap(vfc.difficulty.grid.components[0].GetComponent<DropDownCell>().button);
            Assert.True(Host.Wait(() => vfc.opponents.components.Length == 1));
            VFCOpponentCell rival = vfc.opponents.components[0].GetComponent<VFCOpponentCell>();
            Assert.Equal("Rival", rival.name.text);

            Host.Tap(rival.button);
            Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject("ok_button"));
            AttackPopup attack = Host.Shown<AttackPopup>();
            Assert.True(Host.Wait(() => attack.offenseView.IsLoaded() && attack.defenseView.IsLoaded()));
            int left = server.Account.Vfc.Remain_attack_count;
            Host.Tap(attack.GetButtonObject(AttackPopup.ATTACK_BUTTON));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "battle"));
            Assert.Equal(left - 1, server.Account.Vfc.Remain_attack_count);
            Assert.True(server.Account.Vfc.Easy_opp_infos[0].Is_win);
        }
    }

    [Fact]
    public void ADefenceTacticIsSetAndASpellUnlockedFromTheVfcPopupsTacticButton()
    {
        AtRest(server.Account.Colosseum);
        Host.ToCity(standIn);
        using (ColosseumContent("pvp_btn")) {
            VFCPopup vfc = ToVfc();
            Host.Tap(vfc.GetButtonObject(VFCPopup.CHANGE_TACTIC_BTN));
            VFCTacticPopup tactics = Host.Shown<VFCTacticPopup>();
            // The mage class's learned spell, chosen from its cell, is set from the manage view.
            VFCTacticCell learned = tactics.icons[0];
            Assert.True(Host.Wait(() => learned.IsInit() && learned.GetID() == "MAGE_0"));
            Host.Tap(learned.button);
            Assert.True(tactics.manageView.set_btn.isEnabled);
            Host.Tap(tactics.manageView.set_btn);
            Assert.Equal("MAGE_0", tactics.selectedView[0].GetTacticInfo().Spell_id);
            // The locked spell is unlocked for its gold and food from its cell's set button.
            MsgVfcSpellInfo locked = server.Account.VfcSpells.Mage_spell_infos[1];
            int gold = server.Account.Lord.Gold, food = server.Account.Lord.Food;
            Host.Tap(tactics.icons[1].button);
            Host.Tap(tactics.manageView.set_btn);
            Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject("ok_button"));
            Assert.True(Host.Wait(() => !tactics.icons[1].GetUnit().Is_locked));
            Assert.False(locked.Is_locked);
            Assert.Equal(gold - locked.Need_unlock_gold, server.Account.Lord.Gold);
            Assert.Equal(food - locked.Need_unlock_food, server.Account.Lord.Food);
            // The learned spell is raised a point, for a spell point and its gold, from the upgrade popup of its invest button.
            MsgVfcSpellInfo spell = server.Account.VfcSpells.Mage_spell_infos[0];
            Host.Tap(learned.button);
            Host.Tap(tactics.manageView.invest_btn);
            VFCTacticUpgradePopup upgrade = Host.Shown<VFCTacticUpgradePopup>();
            Host.Tap(upgrade.GetButtonObject("plus_btn"));
            Host.Tap(upgrade.GetButtonObject(VFCTacticUpgradePopup.APPLY_BTN));
            Assert.True(Host.Wait(() => spell.Point == 2 && learned.GetUnit().Point == 2));
            Assert.Equal(2, server.Account.VfcSpells.Remain_spell_point);
            Assert.Equal(gold - locked.Need_unlock_gold - spell.Need_gold_5, server.Account.Lord.Gold);
            // The spells set go to the defence as the popup closes, and the VFC popup shows them.
            Host.Tap(tactics.GetButtonObject(UIWindow.CLOSE));
            Assert.True(Host.Wait(() => vfc.tacticInfo.GetTacticData().Count == 1));
            Assert.Equal(new[] { "MAGE_0" }, server.Account.Vfc.Defence_info.Defence_spells.Select(p => p.Spell_id));
        }
    }

    [Fact]
    public void ADefenceSquadIsHiredAndSetFromTheVfcPopupsSquadButton()
    {
        AtRest(server.Account.Colosseum);
        var held = server.Account.Heroes.ToList();
        int gold = server.Account.Lord.Gold;
        try {
            Host.ToCity(standIn);
            // The lord hires the eight heroes that a full squad takes (the OK waits for eight) by the
            // shop's premium draws, each a card not held yet.
            Host.Tap(Host.Find<TopMenu>().buttons, "shop_btn");
            ShopPopup shop = Host.Shown<ShopPopup>();
            var draws = shop.tabs.GetTab<StoreLotteryTab>();
            Host.Tap(draws.tabButton);
            StoreLotteryCell premium = null;
            Assert.True(Host.Wait(() => {
                draws.lotteryGrid.ForEach<StoreLotteryCell>(c => (premium = c).labelTitle.text != "PREMIUM");
                return premium != null && premium.labelTitle.text == "PREMIUM";
            }));
            while (server.Account.Heroes.Count < 8) {
                int count = server.Account.Heroes.Count;
                Host.Tap(premium.button);
                Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
                HirePopup hire = Host.Shown<HirePopup>();
                Assert.Equal(count + 1, server.Account.Heroes.Count);
                Assert.True(Host.Wait(() => {
                    Host.Tap(hire.GetButtonObject(PopupBase.BTN_CLOSE));
                    return !hire.IsVisible();
                }));
            }
            // The back key closes the shop.
            Input.keysDown.Add(KeyCode.Escape);
            EngineLoop.Frame();
            Input.keysUp.Add(KeyCode.Escape);
            Assert.True(Host.Wait(() => !shop.IsVisible()));
            using (ColosseumContent("pvp_btn")) {
                VFCPopup vfc = ToVfc();
                Host.Tap(vfc.GetButtonObject(VFCPopup.CHANGE_SQUAD_BTN));
                VFCSquadPopup popup = Host.Shown<VFCSquadPopup>();
                // Its close button leaves it; it opens again from the same button.
                Host.Tap(popup.GetButtonObject(PopupBase.CLOSE));
                Assert.True(Host.Wait(() => input.ex.InputListenerStack.Instance.GetStackTop() == vfc));
                Host.Tap(vfc.GetButtonObject(VFCPopup.CHANGE_SQUAD_BTN));
                Host.Shown<VFCSquadPopup>();
                VFCSquadTab squad = popup.tabs.GetTab<VFCSquadTab>();
                Assert.True(Host.Wait(() => squad.IsVisible() && squad.selectView.grid.components.Length == server.Account.Heroes.Count));
                UIButton ok = squad.GetComponent<ButtonHandler>().GetButton(VFCSquadTab.OK_BUTTON);
                Assert.False(ok.isEnabled);
                Host.Tap(squad.selectView.autoButton);
                Assert.True(Host.Wait(() => ok.isEnabled));
                var heroIds = squad.defenseView.GetHeroIds();
                Assert.Equal(8, heroIds.Count);
                Host.Tap(ok);
                Assert.True(Host.Wait(() => !popup.IsVisible()));
                Assert.Equal(heroIds, server.Account.Vfc.Defence_info.Heroes.Select(h => h.Id));
                Assert.True(Host.Wait(() => vfc.myMainSquad.components.Length == 8));
            }
        } finally {
            // The lord's heroes and gold as before.
            server.Account.Heroes.RemoveAll(h => !held.Contains(h));
            server.Account.Lord.Gold = gold;
        }
    }

    [Fact]
    public void TheVfcRankingIsShownFromTheVfcPopupsRankButton()
    {
        AtRest(server.Account.Colosseum);
        Host.ToCity(standIn);
        using (ColosseumContent("pvp_btn")) {
            Host.Tap(ToVfc().GetButtonObject(VFCPopup.RANK_BTN));
            VFCLordRankView lords = Host.Shown<VFCRankPopup>().lord_view;
            Assert.True(Host.Wait(() => lords.lord_grid.components.Length == 2));
            var ranked = lords.lord_grid.components.Select(c => c.GetComponent<ArenaPersonalRankCell>().GetCellData<ArenaPersonalRankCellData>().member).ToList();
            Assert.Equal(new[] { 1, 2 }, ranked.Select(m => m.Rank));
            Assert.Equal(server.Account.Vfc.Ranking_info.Win_count, ranked.Single(m => m.Id == server.Account.Lord.Id).Win_count);
        }
    }

    [Fact]
    public void TheLordsHeroHeldByTheRivalIsRescuedFromTheExploreBanner()
    {
        Host.ToCity(standIn);
        MsgHero captive = server.Account.Captive;
        EventComponent.RegisterListener("scene_changing", ExploreTests.MakeScene);
        try {
            ExploreTests.ToTheField(server, server.Account.PutRescue);
            // The banner shows the field's rescue and opens its popup.
            ExploreBanner banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
            Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.RESCUE));
            RescuePopup rescue = Host.Shown<RescuePopup>();
            Host.Tap(rescue.GetButtonObject("accept_btn"));
            Assert.True(Host.Wait(() => !rescue.IsVisible()));
            // The hero is the lord's again, the field's request is done and the banner goes back to the scout.
            Assert.Equal(captive.Id, ExploreScene.rescueId);
            Assert.Contains(captive, server.Account.Heroes);
            Assert.NotNull(com.evlalix.network.Net.Instance.GetHeroes().GetMyHero(captive.Id));
            Assert.Null(server.Account.Field("1").Rescue_request);
            Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SCOUT));
        } finally {
            EventComponent.DeregisterListener("scene_changing", ExploreTests.MakeScene);
            ExploreScene.rescueId = ExploreScene.rescueCardId = null;
            // The rival holds the hero again, for the next run.
            server.Account.Heroes.Remove(captive);
        }
    }

    [Fact]
    public void APrisonerIsPersuadedWithGoldByAHeroThenDismissedFromThePrison()
    {
        Host.ToCity(standIn);
        CityScene city = CityTests.City();
        // The prison shows the first of its prisoners.
        MsgPrisoner prisoner = server.Account.Prisoners[0], other = server.Account.Prisoners[1];
        int gold = server.Account.Lord.Gold;
        Host.Tap(city.buttonHandler, CityId.prison.ToString());
        CityInfoPopup info = Host.Shown<CityInfoPopup>();
        Assert.True(Host.Wait(() => info.grid.components.Length == 3));
        Host.Tap(info.grid.GetCellComponent<CityPopupCell>(0, 0).btn);
        PrisonTab prison = Host.Shown<PrisonPopup>().tabs.GetTab<PrisonTab>();
        ButtonHandler buttons = prison.GetComponent<ButtonHandler>();
        Assert.True(Host.Wait(() => prison.heroName.text.EndsWith(prisoner.Hero.Name) && prison.prisonGrid.components.Length == 3));

        // Gold persuasion: the hero chosen works on the prisoner, who can't be dismissed meanwhile.
        Host.Tap(buttons, "persuade_btn");
        Host.Tap(Host.Shown<PrisonPersuadePopup>().GetButtonObject(PrisonPersuadePopup.GOLD_BUTTON));
        HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
        MsgHero hero = null;
        Assert.True(Host.Wait(() => (hero = select.selectView.GetSelectedHero(0)) != null));
        Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
        Assert.True(Host.Wait(() => prison.heroTask.GetTask() != null && !buttons.GetButton("kick_btn").isEnabled));
        Assert.Equal(hero.Id, prisoner.Persuading_hero_id);
        Assert.Equal(gold - prisoner.Need_gold, server.Account.Lord.Gold);
        Assert.Contains(server.Account.Tasks, t => t.Hero_id == hero.Id && t.Type_task == "PERSUADE");

        // The other prisoner, chosen from the grid, is dismissed.
        Host.Tap(prison.prisonGrid.components[1].GetComponent<PrisonerCell>().button);
        Assert.True(Host.Wait(() => buttons.GetButton("kick_btn").isEnabled));
        Host.Tap(buttons, "kick_btn");
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject("ok_button"));
        Assert.True(Host.Wait(() => !server.Account.Prisoners.Contains(other)));
        Assert.Equal(new[] { prisoner }, server.Account.Prisoners);

        // The hero, the prison and the gold as they were, for the other tests.
        server.Account.Tasks.RemoveAll(t => t.Hero_id == hero.Id);
        prisoner.Persuading_hero_id = null;
        server.Account.Prisoners.Add(other);
        server.Account.Lord.Gold = gold;
    }
}
