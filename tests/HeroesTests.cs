using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The heroes job: the lord opens the hero list (hero/index), trains a hero on another one
// (hero/train), arms it with an equip (hero/equiplist, hero/assignequip) and promotes it
// (hero/villainpromote), through the Net calls that the hero popups make, against the server stand-in.
[Collection("UnityEngine")]
public class HeroesTests
{
    readonly GameServer.Server server;
    string failed;

    public HeroesTests(StandIn standIn)
    {
        server = standIn.Server;
        LogIn(server);
    }

    /// <summary>Signs in as a guest on the platform and logs in on the planet, as the start and the login scene do.</summary>
    internal static void LogIn(GameServer.Server server)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? signedIn = null;
        var account = new LoginAccountProcess();
        account.Initialize(r => account.SignUpDP("GUEST", s => signedIn = s, s => signedIn = s));
        Wait(() => signedIn != null);
        Cdn.SetCdnServer(server.Account.CdnAddress);
        // The objects that the start makes to live across scenes, that these jobs reach.
        var root = new GameObject("singleton");
        foreach (Type type in new[] { typeof(valvanor.threading.Threading), typeof(LzServer), typeof(PopupManager), typeof(TrackEventSender) }) {
            EngineLoop.CreatePlaceholder(type.Name, type, root.transform);
        }
        Net.Instance.SetAddress(server.Address);
        MsgAuthLogin2Response login = null;
        Net.Instance.GetPlanetList(planets =>
            Net.Instance.SignUp(planets.Planet_list[0].Id, signup =>
                Net.Instance.LogIn(32400, res => login = res, null), null), null);
        Wait(() => login != null);
        Assert.NotNull(login);
    }

    internal static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
    }

    void Fail(int code, string message, string msgCode)
    {
        failed = code + " " + msgCode + " " + message;
    }

    [Fact]
    public void TheHeroListShowsTheHeroesAndOneIsTrainedArmedAndPromoted()
    {
        MsgHeroIndexResponse index = null;
        Net.Instance.GetHeroIndex(false, res => index = res, Fail);
        Wait(() => index != null || failed != null);
        Assert.Null(failed);
        Assert.Equal(server.Account.Heroes.Select(h => h.Id), Net.Instance.GetHeroes().GetHeroes().Select(h => h.Id));
        MsgHero head = Net.Instance.GetHeroes().GetHero(Net.Instance.GetLord().Head_hero_id);
        MsgHero other = Net.Instance.GetHeroes().GetHeroes().First(h => h != head);

        MsgHeroTrainResponse trained = null;
        Net.Instance.TrainHero(head, new List<MsgHero> { other }, res => trained = res, Fail);
        Wait(() => trained != null || failed != null);
        Assert.Null(failed);
        Assert.Null(Net.Instance.GetHeroes().GetHero(other.Id));
        Assert.DoesNotContain(server.Account.Heroes, h => h.Id == other.Id);
        Assert.Equal(head.Id, server.Account.Tasks.Single(t => t.Type_task == "TRAIN").Hero_id);

        IList<MsgEquip> equips = null;
        Net.Instance.GetEquipItems(list => equips = list, Fail);
        Wait(() => equips != null || failed != null);
        MsgHeroAssignequipResponse armed = null;
        string slot = head.Equip_slots[0].Slot_id;
        Net.Instance.ArmEquip(head.Id, equips[0].Equip_id, slot, res => armed = res, Fail);
        Wait(() => armed != null || failed != null);
        Assert.Null(failed);
        MsgHero shown = Net.Instance.GetHeroes().GetHero(head.Id);
        Assert.Equal(equips[0].Equip_id, shown.Equip_slots.Find(s => s.Slot_id == slot).Equip.Equip_id);
        Assert.Equal(head.Id, server.Account.Equips.Find(e => e.Equip_id == equips[0].Equip_id).Hero_id);

        int grade = head.Villain_grade;
        MsgHeroVillainpromoteResponse promoted = null;
        Net.Instance.UpgradeVillain(head.Id, res => promoted = res, Fail);
        Wait(() => promoted != null || failed != null);
        Assert.Null(failed);
        Assert.Equal(grade + 1, Net.Instance.GetHeroes().GetHero(head.Id).Villain_grade);
    }
}
