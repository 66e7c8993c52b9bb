using System.Linq;
using TTypes;
using UnityEngine;
using Xunit;

// The legion's fights against the server stand-in: the legion battle, from a quest's guide (the
// navigator opens GuildBattlePopup) or the legion info tab's battle button, against a member of the rival's legion; the raid, from the slide
// menu's raid button (RaidPopup), against the elite the legion fights.
[Collection("UnityEngine")]
public class LegionBattleTests
{
    readonly StandIn standIn;
    readonly GameServer.Server server;

    public LegionBattleTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
    }

    /// <summary>Taps the attack popup's attack button once both decks are loaded; its won report loads the battle scene, which plays it to its result.</summary>
    BattleResultPopup Fight()
    {
        AttackPopup attack = Host.Shown<AttackPopup>();
        Assert.True(Host.Wait(() => attack.offenseView.IsLoaded() && attack.defenseView.IsLoaded()));
        EngineLoop.RegisterScene("battle", () => BattleTests.BuildBattle(new GameStart.Start { server = standIn.Url }));
        Host.Tap(attack.GetButtonObject(AttackPopup.ATTACK_BUTTON));
        Assert.True(Host.Wait(() => !attack.IsVisible() && Application.loadedLevelName == "battle"));
        return BattleTests.Played();
    }

    // The leader of a user legion follows the legion battle quest's guide; the battle list pairs the
    // legion with the rival's, whose member the lord beats for its gold.
    [Fact]
    public void TheGuideOpensTheLegionBattleAndTheRivalsMemberIsBeaten()
    {
        server.Account.LeadNewLegion("Lancers");
        MsgQuest quest = server.Account.Quest("Q", "GUILD_BATTLE");
        quest.Is_completed = false;
        server.Account.Quests.Add(quest);
        try {
            Host.ToCity(standIn);
            Host.Guide(quest);
            GuildBattlePopup battle = Host.Shown<GuildBattlePopup>();
            Assert.True(Host.Wait(() => battle.memberGrid.GetRowCount() > 0));
            Assert.Equal("Lancers", battle.guildInfo[0].name.text);
            Assert.Equal("Vanguard", battle.guildInfo[1].name.text);
            Assert.Equal("3 / 3", battle.win_cnt.text);
            GuildBattleCell rival = battle.memberGrid.GetCellComponent<GuildBattleCell>(0, 0);
            Assert.Equal("Rival", rival.name.text);
            int gold = server.Account.Lord.Gold, morale = server.Account.Lord.Morale;

            Host.Tap(rival.attackButton);
            // The result lists the gold and food that the fight pays; its morale is charged.
            BattleResultPopup result = Fight();
            Assert.Equal(new[] { "GOLD 200", "FOOD 100" }, result.grid_reward.GetModel().GetItems().Cast<MsgReward>().Select(r => r.Type_reward + " " + r.Value));
            Assert.Equal(1, server.Account.GuildBattleWins);
            Assert.Equal(gold + 200, server.Account.Lord.Gold);
            Assert.Equal(morale - 1, server.Account.Lord.Morale);
        } finally {
            server.Account.Quests.Remove(quest);
        }
    }

    // The leader of a user legion taps its info tab's battle button: the battle list pairs it with the
    // rival's legion, whose members the popup lists.
    [Fact]
    public void TheInfoTabsBattleButtonOpensTheLegionBattle()
    {
        server.Account.LeadNewLegion("Lancers");
        Host.ToCity(standIn);
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.GUILD.ToString());
        LegionInfoTab info = Host.Shown<LegionPopup>().infoTab;
        Assert.True(Host.Wait(() => info.IsVisible() && info.legionInfo.legionName.text == "Lancers"));

        Host.Tap(info.btn_battle);
        GuildBattlePopup battle = Host.Shown<GuildBattlePopup>();
        Assert.True(Host.Wait(() => battle.memberGrid.GetRowCount() > 0));
        Assert.Equal("Vanguard", battle.guildInfo[1].name.text);
        Assert.Equal("Rival", battle.memberGrid.GetCellComponent<GuildBattleCell>(0, 0).name.text);
    }

    /// <summary>Runs to the city and taps the slide menu's raid button.</summary>
    RaidPopup OpenRaid()
    {
        Host.ToCity(standIn);
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.RAID.ToString());
        return Host.Shown<RaidPopup>();
    }

    // The raid in battle shows its elite; the lord's fight takes its hp with a won report, whose
    // result lists the raid medals it gains, and lists the lord in its history; the elite down, the
    // raid popup of the next visit hands the reward, after which no raid is left.
    [Fact]
    public void TheRaidsEliteIsFoughtDownAndItsRewardTaken()
    {
        var elite = server.Account.RaidElite;
        Assert.Equal("BATTLE", server.Account.RaidStatus);
        RaidPopup raid = OpenRaid();
        Assert.Equal("Lv.5 Elite", raid.raidName.text);
        Assert.True(server.Account.Alert.Has_raid);
        int morale = server.Account.Lord.Morale, medals = server.Account.Lord.Medal_raid;

        Host.Tap(raid.GetButtonObject("btnAttack"));
        BattleResultPopup result = Fight();
        Assert.Equal(new[] { "medal 10" }, result.grid_reward.GetModel().GetItems().Cast<MsgReward>().Select(r => r.Type_reward + " " + r.Value));
        Assert.Equal(medals + 10, server.Account.Lord.Medal_raid);
        // The battle counts the damage from the elite's hp before the fight.
        Assert.Equal("300", Host.Find<BattleStat>().raidDamage.damageCounter.label.text);
        Assert.Equal(0, elite.Hp);
        Assert.Equal(morale - 1, server.Account.Lord.Morale);
        Assert.Equal(server.Account.Lord.Name, Assert.Single(elite.Histories).Name);
        Assert.Equal("REWARD", server.Account.RaidStatus);
        Assert.True(server.Account.Alert.Has_raid_reward);

        raid = OpenRaid();
        Assert.Equal(1, raid.historyGrid.GetRowCount());
        int gold = server.Account.Lord.Gold;
        Host.Tap(raid.GetButtonObject("btnReward"));
        RaidRewardPopup reward = Host.Shown<RaidRewardPopup>();
        Assert.Equal(1, reward.rewardGrid.GetRowCount());
        Host.Tap(reward.GetButtonObject("btnReward"));
        Assert.True(Host.Wait(() => !reward.IsVisible() && !raid.IsVisible()));
        Assert.Equal("NONE", server.Account.RaidStatus);
        Assert.Equal(gold + 500, server.Account.Lord.Gold);
    }
}
