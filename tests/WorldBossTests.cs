using System.Linq;
using UnityEngine;
using Xunit;

// The world boss job as the battle field's world boss cell enters it (OnEnter while the boss
// lives: WorldBossPopup.Open): the boss and its parts (worldboss/info); the reward button's
// ranking by damage, the lord in it (ranking/worldboss); then the lord picks a part and attacks
// it with the deck (worldboss/battle): the part's hp falls by the won report's damage and the
// battle scene loads.
[Collection("UnityEngine")]
public class WorldBossTests
{
	readonly GameServer.Server server;

	public WorldBossTests(StandIn standIn)
	{
		server = standIn.Server;
		Host.ToCity(standIn);
	}

	[Fact]
	public void TheLordReadsTheRankingAndAttacksAPartOfTheWorldBoss()
	{
		var account = server.Account;
		WorldBossPopup.Open();
		WorldBossPopup popup = Host.Shown<WorldBossPopup>();
		Assert.True(Host.Wait(() => popup.partGrid.components.Length == 2));
		Assert.Equal(1f, popup.hpBar.value);

		Host.Tap(popup.GetButtonObject(WorldBossPopup.REWARD_BUTTON));
		WorldBossRewardPopup reward = Host.Shown<WorldBossRewardPopup>();
		var damage = reward.tabs.GetTab<WorldBossRankingTab>();
		Assert.True(Host.Wait(() => damage.topGrid.components.Length == 2));
		WorldBossRankCell lord = damage.topGrid.GetCellComponent<WorldBossRankCell>(1, 0);
		Assert.Equal(account.Lord.Name, lord.lordName.text);
		Assert.Equal("2", lord.rank.text);
		// The back key closes it.
		Input.keysDown.Add(KeyCode.Escape);
		EngineLoop.Frame();
		Input.keysUp.Add(KeyCode.Escape);
		Assert.True(Host.Wait(() => !reward.IsVisible()));

		// The second part, then the deck's attack.
		Host.Tap(popup.partGrid.GetCellComponent<WorldBossPartCell>(1, 0));
		Host.Tap(popup.GetButtonObject(WorldBossPopup.ATTACK_BUTTON));
		AttackPopup attack = Host.Shown<AttackPopup>();
		Assert.True(Host.Wait(() => attack.offenseView.IsLoaded() && attack.defenseView.IsLoaded() && attack.offenseView.GetHeroes().Count > 0));
		Assert.Equal(account.WorldBoss.Parts[1].Heroes[0].Id, attack.defenseView.GetHeroes().Single().Id);
		var sent = attack.offenseView.GetHeroIds().ToList();
		Host.Tap(attack.GetButtonObject(AttackPopup.ATTACK_BUTTON));
		Assert.True(Host.Wait(() => account.WorldBossCount == 1));
		MsgHero part = account.WorldBoss.Parts[1].Heroes[0];
		Assert.True(account.WorldBossDamage > 0);
		Assert.Equal(part.Hp_max - account.WorldBossDamage, part.Hp);
		Assert.Equal(part.Hp_max, account.WorldBoss.Parts[0].Heroes[0].Hp);
		var report = account.Reports.Values.Last();
		Assert.Equal("ATTACK", report.Type_party_winner);
		Assert.Equal(sent, report.Battle_party_attack.Hero_ids);
		Assert.True(Host.Wait(() => Application.loadedLevelName == "battle"));
	}

	[Fact]
	public void TheRankingPagesBackToTheFirstPageAndOnAgain()
	{
		WorldBossPopup.Open();
		WorldBossPopup popup = Host.Shown<WorldBossPopup>();
		Host.Tap(popup.GetButtonObject(WorldBossPopup.REWARD_BUTTON));
		var damage = Host.Shown<WorldBossRewardPopup>().tabs.GetTab<WorldBossRankingTab>();
		Assert.True(Host.Wait(() => damage.topGrid.components.Length == 2));
		ButtonHandler handler = damage.GetComponent<ButtonHandler>();
		UIButton prev = handler.GetButton(WorldBossRankingTab.PREV_BUTTON);
		Host.Tap(handler, WorldBossRankingTab.NEXT_BUTTON);
		Host.Tap(handler, WorldBossRankingTab.PREV_BUTTON);
		Assert.True(Host.Wait(() => damage.topGrid.components.Length == 2));
		Assert.False(prev.isEnabled);
		Host.Tap(handler, WorldBossRankingTab.NEXT_BUTTON);
		Assert.True(prev.isEnabled);
	}
}
