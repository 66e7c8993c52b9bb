using System;
using System.Collections.Generic;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The battles job: a party set out on an explore field fights the field's boss (ExploreBanner's
// AttackBoss: AttackExploreBoss), the battle player ends the fight (its SendDone:
// AttackExploreBossDone) and the result shows the win; the report popup's replay fetches the kept
// report again. Through Net against the server stand-in.
[Collection("UnityEngine")]
public class BattleTests
{
	readonly GameServer.Server server;
	string failed;

	public BattleTests(StandIn standIn)
	{
		EngineLoop.Reset();
		Net.Instance = null;
		server = standIn.Server;
	}

	T Call<T>(Action<Action<T>, ErrorCallback> call) where T : class
	{
		T got = null;
		failed = null;
		call(r => got = r, (c, m, mc) => failed = mc + " " + m);
		ExploreTests.Wait(() => got != null || failed != null);
		Assert.Null(failed);
		return got;
	}

	[Fact]
	public void AnExploreBossFightIsWonAndItsReplayShowsTheSameParty()
	{
		HeroesTests.LogIn(server);
		server.Account.Parties.Clear();
		Call<MsgLandIndex2Response>((ok, fail) => Net.Instance.EnterExploreMap("NORMAL", ok, fail));
		var party = new MsgLandSetpartyRequest();
		party.Field_id = ExploreScene.fieldId = "1";
		party.Hero_ids = new List<string> { Net.Instance.GetLord().Head_hero_id };
		Call<MsgLandSetpartyResponse>((ok, fail) => Net.Instance.EnterExplore(party, ok, fail));
		Call<MsgLandSpawnsResponse>((ok, fail) => Net.Instance.GetExploreInfo("1", ok, fail));
		var boss = new MsgLandBossRequest();
		boss.Field_id = "1";
		boss.Hero_ids = party.Hero_ids;
		boss.Slot_ids = new List<int> { 0 };
		var data = new BattleReportData(BattleType.Boss);
		data.exploreBossRes = Call<MsgLandBossResponse>((ok, fail) => Net.Instance.AttackExploreBoss(boss, ok, fail));
		Assert.False(data.IsOver());
		data.exploreBossDoneRes = Call<MsgLandBossdoneResponse>((ok, fail) => Net.Instance.AttackExploreBossDone(ExploreScene.fieldId, ok, fail));
		Assert.True(data.IsOver());
		Assert.True(data.Winner);

		MsgBattleReport replay = Call<MsgBattleReport>((ok, fail) => Net.Instance.GetBattleReplay(data.exploreBossDoneRes.Report_id, ok, fail));
		Assert.True(new BattleReportData("replay", replay).Winner);
		Assert.Equal(party.Hero_ids, replay.Battle_party_attack.Hero_ids);
		Assert.Equal(server.Account.ExploreFields[0].Boss_hero.Id, replay.Battle_party_defense.Hero_ids[0]);
	}
}
