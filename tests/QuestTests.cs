using System.Collections.Generic;
using System.Linq;
using TTypes;
using UnityEngine;
using Xunit;

// The quests job: from the city the lord taps the menu's quest button (quest/list), takes the reward of
// the general quest done, then of the daily one from the daily tab (quest/complete): each pays its gold
// and the next quest of its kind takes its place.
[Collection("UnityEngine")]
public class QuestTests
{
    readonly GameServer.Server server;

    public QuestTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    /// <summary>The title and reward button of a general or a daily quest's cell.</summary>
    static (UILabel title, UIButton reward) Parts(Transform cell)
    {
        var general = cell.GetComponent<QuestCell>();
        if (general != null) return (general.title, general.rewardButton);
        var daily = cell.GetComponent<DailyQuestCell>();
        return (daily.title, daily.rewardButton);
    }

    [Fact]
    public void TheRewardsOfAGeneralAndADailyQuestAreTaken()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.QUEST.ToString());
        QuestPopup popup = Host.Shown<QuestPopup>();
        foreach (QuestTab tab in popup.tabs.tabs.Cast<QuestTab>()) {
            Host.Tap(tab.tabButton);
            var list = tab.tabType == QuestType.General ? server.Account.Quests : server.Account.DailyQuests;
            MsgQuest done = list[0];
            Assert.True(Host.Wait(() => tab.grid.GetCell(0, 0) != null && Parts(tab.grid.GetCell(0, 0)).title.text == done.Title));
            int gold = server.Account.Lord.Gold;
            Host.Tap(Parts(tab.grid.GetCell(0, 0)).reward);
            Assert.True(Host.Wait(() => Parts(tab.grid.GetCell(0, 0)).title.text != done.Title));
            Assert.Equal(list[0].Title, Parts(tab.grid.GetCell(0, 0)).title.text);
            Assert.Equal(gold + done.Reward.Value, server.Account.Lord.Gold);
            Assert.DoesNotContain(done, list);
            Host.Shown<CompletePopup>();
        }
    }
}

// The main quest popups job: the lord logs in with a main quest at hand (the server stand-in is given
// one); entering the city, the tutorial's row of that quest opens MainQuestStartPopup with it, which the
// lord closes with its OK button. A won explore boss fight (land/bossdone) clears it and hands the next
// one, whose row, back on the explore map, opens MainQuestEndPopup with the quest cleared.
[Collection("UnityEngine")]
public class MainQuestTests
{
    readonly StandIn standIn;

    public MainQuestTests(StandIn standIn)
    {
        this.standIn = standIn;
    }

    [Fact]
    public void TheMainQuestAtHandIsShownOnEnteringTheCity()
    {
        MsgQuest quest = standIn.Server.Account.Quest("MAIN", "EXPLORE");
        quest.Quest_id = "MAIN1";
        standIn.Server.Account.MainQuest = quest;
        try {
            Host.ToCity(standIn);
            MainQuestStartPopup popup = Host.Shown<MainQuestStartPopup>();
            Assert.Equal(quest.Title, popup.labelTitle.text);
            Host.Tap(popup.GetButtonObject("ok_btn"));
            Assert.True(Host.Wait(() => !popup.IsVisible()));
        } finally {
            standIn.Server.Account.MainQuest = null;
        }
    }

    [Fact]
    public void TheMainQuestThatABossFightClearsIsShownBackOnTheMap()
    {
        GameServer.Account account = standIn.Server.Account;
        MsgQuest quest = account.Quest("MAIN", "EXPLORE");
        quest.Quest_id = "MAIN1";
        account.MainQuest = quest;
        // The start run here, as Host.ToCity runs it, so that the battle scene is built by the same start.
        com.evlalix.network.Net.Instance = null;
        Singleton<TutorialManager>.Instance.Dispose();
        input.ex.InputListenerStack.Instance.Dispose();
        config.ex.GamePrefs.SetBool(PrefId.INTRO, false);
        var start = new GameStart.Start { server = standIn.Url, guest = true, targetScene = "city", seconds = 60 };
        Assert.True(start.Run());
        EngineLoop.RegisterScene("battle", () => BattleTests.BuildBattle(start));
        EventComponent.RegisterListener("scene_changing", ExploreTests.MakeScene);
        try {
            Host.Tap(Host.Shown<MainQuestStartPopup>().GetButtonObject("ok_btn"));
            AttackPopup attack = ExploreTests.ToTheBoss(standIn.Server);
            int gold = account.Lord.Gold;
            Host.Tap(attack.GetButton(AttackPopup.ATTACK_BUTTON));
            BattleResultPopup result = null;
            Assert.True(EngineLoop.RunFrames(6000, () => { System.Threading.Thread.Sleep(1); return (result = Object.FindObjectOfType<BattleResultPopup>()) != null && result.IsVisible(); }));
            Assert.Equal("MAIN2", account.MainQuest.Quest_id);
            Assert.Equal(gold + 100 + account.Field("1").Random_rewards[0].Value + quest.Reward.Value, account.Lord.Gold);
            Host.Tap(result.GetButton(PopupBase.BTN_CLOSE));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "explore_map"));
            MainQuestEndPopup end = Host.Shown<MainQuestEndPopup>();
            Assert.Equal(quest.Title, end.labelTitle.text);
            // Closed, and the stage clear's popups after it, it opens no more: not in the city nor back on the map, as alerts come.
            Host.Tap(end.GetButtonObject("ok_btn"));
            Host.Tap(Host.Shown<CompletePopup>().GetButton(PopupBase.BTN_CLOSE));
            StageClearPopup clear = Host.Shown<StageClearPopup>();
            Assert.True(Host.Wait(() => clear.GetButton(PopupBase.BTN_CLOSE).isEnabled));
            Host.Tap(clear.GetButton(PopupBase.BTN_CLOSE));
            Assert.True(Host.Wait(() => !clear.IsVisible()));
            Host.Tap(Host.Find<ExploreMapScene>().buttonHandler, "city_btn");
            Assert.True(Host.Wait(() => Application.loadedLevelName == "city"));
            SlideMenu.GoToStation();
            Assert.True(Host.Wait(() => Application.loadedLevelName == "explore_map"));
            Assert.False(EngineLoop.RunFrames(300, () => { System.Threading.Thread.Sleep(1); return SingletonBehaviour<PopupManager>.Instance.IsOpenOrPending(typeof(MainQuestEndPopup)); }));
        } finally {
            EventComponent.DeregisterListener("scene_changing", ExploreTests.MakeScene);
            account.MainQuest = null;
            // The fought field stays in the explore scene's static for the next run, which would take it as just fought.
            ExploreScene.preField = null;
        }
    }
}

// The new lord's tutorial job: a lord not past the first tutorial (the server stand-in's lord is made so
// for the test) enters the city with the main quest that the alert gives a new lord; the tutorial's
// rows of that quest play: a talk that the lord taps through, a focus on the menu's quest button that
// the lord taps (the quest popup opens), then the unlock that ends the initial tutorial, which the server
// then holds.
[Collection("UnityEngine")]
public class NewLordTutorialTests
{
    readonly StandIn standIn;

    public NewLordTutorialTests(StandIn standIn)
    {
        this.standIn = standIn;
    }

    [Fact]
    public void ANewLordsTutorialPlaysItsFirstStepsAndEndsTheInitialTutorial()
    {
        GameServer.Account account = standIn.Server.Account;
        MsgQuest quest = account.Quest("MAIN", "EXPLORE");
        quest.Quest_id = "MAIN0";
        account.MainQuest = quest;
        account.Lord.Unlocked_buttons.Remove("initial_end");
        try {
            Host.ToCity(standIn);
            Assert.True(TutorialManager.Instance.IsInitialTutorial());
            TutorialDialog talk = Host.Shown<TutorialDialog>();
            Host.Tap(talk.GetButtonObject("none_bg_block"));
            Assert.True(Host.Wait(() => !talk.IsVisible()));
            GameObject questButton = Host.Find<TopMenu>().transform.Find("slidePanel/quest").gameObject;
            Assert.True(Host.Wait(() => questButton.GetComponent<TutorialTrigger>() != null && questButton.GetComponent<TutorialTrigger>().IsActive()));
            Assert.DoesNotContain("initial_end", account.Lord.Unlocked_buttons);
            Host.Tap(questButton);
            Host.Shown<QuestPopup>();
            Assert.True(Host.Wait(() => account.Lord.Unlocked_buttons.Contains("initial_end")));
            Assert.True(Host.Wait(() => !TutorialManager.Instance.IsInitialTutorial()));
        } finally {
            account.MainQuest = null;
            if (!account.Lord.Unlocked_buttons.Contains("initial_end")) account.Lord.Unlocked_buttons.Add("initial_end");
        }
    }
}

// The achievements job: the lord's bounty level has risen on the server (as the fame of fights raises it);
// the next answer with the lord (a quest's reward taken) tells the client, which shows the record of the
// level passed; its next button opens the achievements on the bounty level tab, which lists the rewards
// of the next two levels; closing them closes the record, and the quest button opens the quests again.
[Collection("UnityEngine")]
public class AchievementTests
{
    readonly StandIn standIn;

    public AchievementTests(StandIn standIn)
    {
        this.standIn = standIn;
    }

    [Fact]
    public void ABountyLevelsRecordLeadsToTheLevelTabOfTheNextRewards()
    {
        GameServer.Account account = standIn.Server.Account;
        int level = account.Lord.Villains_level;
        Host.ToCity(standIn);
        try {
            account.Lord.Villains_level = level + 2;
            Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.QUEST.ToString());
            var tab = Host.Shown<QuestPopup>().tabs.GetTab<QuestTab>();
            Host.Tap(tab.tabButton);
            Assert.True(Host.Wait(() => tab.grid.GetCell(0, 0) != null));
            Host.Tap(tab.grid.GetCell(0, 0).GetComponent<QuestCell>().rewardButton);
            CompletePopup complete = Host.Shown<CompletePopup>();
            Host.Tap(complete.GetButtonObject(PopupBase.BTN_CLOSE));
            Assert.True(Host.Wait(() => !complete.IsVisible()));
            // The quest popup closed with the back key (down in one frame, up in the next): the record shows.
            Input.keysDown.Add(KeyCode.Escape);
            EngineLoop.Frame();
            Input.keysUp.Add(KeyCode.Escape);
            BountyRecordPopup record = Host.Shown<BountyRecordPopup>();
            Assert.Equal((level + 2).ToString(), record.labelLv.text);
            Assert.True(Host.Wait(() => !record.Window.Status.IsOpening()));
            Host.Tap(record.GetButtonObject("next_btn"));
            AchieveRewardsPopup popup = Host.Shown<AchieveRewardsPopup>();
            var levels = (AchieveLevelTab)popup.tabs.GetActiveTab();
            Assert.Equal("level_tab", levels.name);
            Assert.True(Host.Wait(() => levels.grid_next_rewards.GetCell(1, 0) != null));
            for (int i = 0; i < 2; i++) {
                MsgVillainsLevelReward next = com.evlalix.network.Net.Instance.GetSetting().Villains_level_reward.Find(r => r.Level == level + 3 + i);
                var cell = levels.grid_next_rewards.GetCell(i, 0).GetComponent<AchieveRewardCell>();
                Assert.Equal("x " + next.Rewards[0].Value, cell.rewardGrid.GetCellComponent<RewardCell>(0, 0).labeValue.text);
            }
            // Their OK closes the record, hidden behind them, and the quest button opens the quests again.
            Host.Tap(levels.btn_ok);
            Assert.True(Host.Wait(() => record.Window.Status == UIPanelStatus.Hidden));
            Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.QUEST.ToString());
            Host.Shown<QuestPopup>();
        } finally {
            account.Lord.Villains_level = level;
        }
    }

    /// <summary>Buys AP or morale for runes from the top menu's button, as the lord would: an answer with the lord.</summary>
    static void BuyWithRunes(string button)
    {
        Host.Tap(Host.Find<TopMenu>().buttons, button);
        Host.Tap(Host.Shown<BuyResourcePopup>().GetButton("rune_btn"));
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
    }

    /// <summary>Closes the achievements with the tab's button: the purchase's message, held behind them, shows.</summary>
    static void Done(UIButton ok)
    {
        Host.Tap(ok);
        Host.Shown<TitleMessagePopup>();
    }

    /// <summary>The reward value that the nth cell of the tab's next rewards shows.</summary>
    static string Listed(valvanor.ngui.UIGridLayout grid, int n)
    {
        return grid.GetCell(n, 0).GetComponent<AchieveRewardCell>().rewardGrid.GetCellComponent<RewardCell>(0, 0).labeValue.text;
    }

    // The lord's VIP level has risen on the server (as a delivered cash purchase raises it; the billing
    // stand-in never pays one); the next answer with the lord, AP bought for runes, tells the client, which
    // shows the level reached and its reward; its next button opens the VIP tab with the next two levels' rewards.
    [Fact]
    public void AVipLevelRiseLeadsToTheVipTabOfTheNextLevelsRewards()
    {
        GameServer.Account account = standIn.Server.Account;
        string vip = account.Lord.Vip_id;
        int chances = account.Lord.Vip_prices.Ap.Remain_chance, runes = account.Lord.Rune;
        // The runes of the purchase, whatever the tests before have spent.
        account.Lord.Rune = runes + account.Lord.Vip_prices.Ap.Price;
        Host.ToCity(standIn);
        try {
            account.Lord.Vip_id = "1";
            BuyWithRunes("buy_ap_btn");
            VipUpPopup up = Host.Shown<VipUpPopup>();
            List<MsgVip> vips = com.evlalix.network.Net.Instance.GetAllVip();
            Assert.Equal("x " + vips.Find(v => v.Id == "1").Achieve_rewards[0].Value, up.gridReward.GetCellComponent<RewardCell>(0, 0).labeValue.text);
            Assert.True(Host.Wait(() => up.obj_next.activeInHierarchy && !up.Window.Status.IsOpening()));
            Host.Tap(up.GetButtonObject("next_btn"));
            var tab = (AchieveVipTab)Host.Shown<AchieveRewardsPopup>().tabs.GetActiveTab();
            Assert.Equal("vip_tab", tab.name);
            Assert.True(Host.Wait(() => tab.grid_next_rewards.GetCell(1, 0) != null));
            for (int i = 0; i < 2; i++) {
                Assert.Equal("x " + vips.Find(v => v.Id == (2 + i).ToString()).Achieve_rewards[0].Value, Listed(tab.grid_next_rewards, i));
            }
            Done(tab.btn_ok);
        } finally {
            account.Lord.Vip_id = vip;
            account.Lord.Vip_prices.Ap.Remain_chance = chances;
            account.Lord.Rune = runes;
        }
    }

    // The arena season's end has put the lord in the second league and rewarded it on the server; the next
    // answer with the lord, morale bought for runes, tells the client, which shows the league and its reward;
    // its next button opens the league tab with the reward of the league above.
    [Fact]
    public void ALeagueChangeLeadsToTheLeagueTabOfTheLeaguesAboveRewards()
    {
        GameServer.Account account = standIn.Server.Account;
        string league = account.Lord.League;
        int chances = account.Lord.Vip_prices.Morale.Remain_chance, runes = account.Lord.Rune;
        // The runes of the purchase, whatever the tests before have spent.
        account.Lord.Rune = runes + account.Lord.Vip_prices.Morale.Price;
        Host.ToCity(standIn);
        try {
            account.Lord.League = "2";
            account.Lord.League_rewarded++;
            BuyWithRunes("buy_morale_btn");
            LeagueUpPopup up = Host.Shown<LeagueUpPopup>();
            List<MsgLeague> leagues = com.evlalix.network.Net.Instance.GetSetting().Leagues;
            Assert.True(Host.Wait(() => up.gridReward.GetCell(0, 0) != null));
            Assert.Equal("x " + leagues.Find(l => l.Id == "2").Reward.Value, up.gridReward.GetCellComponent<RewardCell>(0, 0).labeValue.text);
            Assert.True(Host.Wait(() => up.obj_next.activeInHierarchy && !up.Window.Status.IsOpening()));
            Host.Tap(up.GetButtonObject("next_btn"));
            var tab = (AchieveLeagueTab)Host.Shown<AchieveRewardsPopup>().tabs.GetActiveTab();
            Assert.Equal("league_tab", tab.name);
            Assert.True(Host.Wait(() => tab.grid_next_rewards.GetCell(0, 0) != null));
            Assert.Null(tab.grid_next_rewards.GetCell(1, 0));
            Assert.Equal("x " + leagues.Find(l => l.Id == "1").Reward.Value, Listed(tab.grid_next_rewards, 0));
            Done(tab.btn_ok);
        } finally {
            // The league goes back; the rewarded count stays, as a change of it tells the client of a new league.
            account.Lord.League = league;
            account.Lord.Vip_prices.Morale.Remain_chance = chances;
            account.Lord.Rune = runes;
        }
    }
}
