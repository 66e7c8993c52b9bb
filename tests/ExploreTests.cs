using System;
using System.Collections.Generic;
using System.Threading;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The explore job: the explore map's areas, an area's fields, a party set out on a field (the party
// select popup's EnterExplore), the field's spawns, and the party called back, through Net as the
// explore scenes call it, against the server stand-in.
[Collection("UnityEngine")]
public class ExploreTests
{
	readonly GameServer.Server server;
	string failed;

	public ExploreTests(StandIn standIn)
	{
		EngineLoop.Reset();
		Net.Instance = null;
		server = standIn.Server;
	}

	internal static void Wait(Func<bool> done)
	{
		for (int i = 0; i < 1000 && !done(); i++) {
			Thread.Sleep(10);
			EngineLoop.Frame();
		}
	}

	T Call<T>(Action<Action<T>, ErrorCallback> call) where T : class
	{
		T got = null;
		failed = null;
		call(r => got = r, (c, m, mc) => failed = mc + " " + m);
		Wait(() => got != null || failed != null);
		Assert.Null(failed);
		return got;
	}

	[Fact]
	public void APartyExploresAFieldOfTheFirstAreaAndComesBack()
	{
		HeroesTests.LogIn(server);
		server.Account.Parties.Clear();
		MsgLandIndex2Response map = Call<MsgLandIndex2Response>((ok, fail) => Net.Instance.EnterExploreMap("NORMAL", ok, fail));
		Assert.Equal("ADELLAN", map.Area_simples[0].Area_id);
		Assert.False(map.Area_simples[0].Is_locked);
		MsgAreaSimple area = Call<MsgAreaSimple>((ok, fail) => Net.Instance.GetExploreArea("ADELLAN", ok, fail));
		Assert.Same(map.Area_simples[0], area);

		MsgLandAreaResponse fields = Call<MsgLandAreaResponse>((ok, fail) => Net.Instance.GetExploreFields("ADELLAN", ok, fail));
		Assert.Equal(new[] { "1", "2", "3" }, fields.Fields.ConvertAll(f => f.Field_id));

		var req = new MsgLandSetpartyRequest();
		req.Field_id = "1";
		req.Hero_ids = new List<string> { Net.Instance.GetLord().Head_hero_id };
		MsgLandSetpartyResponse set = Call<MsgLandSetpartyResponse>((ok, fail) => Net.Instance.EnterExplore(req, ok, fail));
		Assert.Equal("ADELLAN", Net.Instance.GetParties().Get("1").Area_id);
		Assert.Equal(req.Hero_ids, server.Account.Parties[0].Hero_ids);

		MsgLandSpawnsResponse field = Call<MsgLandSpawnsResponse>((ok, fail) => Net.Instance.GetExploreInfo("1", ok, fail));
		Assert.Equal(GameServer.Account.SPAWNS_A_FIELD, field.Spawns.Count);
		Assert.Equal("1", Net.Instance.GetField("1").Field.Field_id);
		// A spawn cleared on the field is counted at once, and sent with the next clear request.
		int gold = Net.Instance.GetLord().Gold;
		Call<MsgLandPioneerResponse>((ok, fail) => Net.Instance.ClearExploreSpawn("1", req.Hero_ids[0], field.Spawns[0], ok, fail));
		Assert.Equal(gold + 10, Net.Instance.GetLord().Gold);
		Call<MsgLandPioneerResponse>((ok, fail) => Net.Instance.ClearExploreSpawn("1", null, null, ok, fail));
		Assert.Equal(GameServer.Account.SPAWNS_A_FIELD - 1, server.Account.Field("1").Spawn_count);
		Assert.Equal(server.Account.Lord.Gold, Net.Instance.GetLord().Gold);

		MsgLandRecallResponse back = Call<MsgLandRecallResponse>((ok, fail) => Net.Instance.RetreatExploreScene("1", ok, fail));
		Assert.Equal(req.Hero_ids, back.Heroes.ConvertAll(h => h.Id));
		Assert.Empty(server.Account.Parties);
	}
}
