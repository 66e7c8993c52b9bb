/*
 * Each test builds its own server over the resource folder, starts it in the constructor and
 * disposes it afterwards. The helpers send a request and then pump EngineLoop frames until the
 * reply's callback fires. Platform and Game also assert the payload's type, while Call hands back
 * the raw container for error cases. LogIn sets api and must run before any game call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using API;
using LitJson;
using Thrift.Protocol;
using UnityEngine;
using Xunit;

// The server stand-in started in-process on a free port, spoken to through the client's own API
// clients: QUARIZA.API.APIClient for the platform, API.APIClient for the game.
[Collection("UnityEngine")]
public class GameServerTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server(0, GameServer.Program.FindRes());
    /// <summary>
    /// Only LogIn sets this, and APurchaseIsNeverPaid never uses it.
    /// </summary>
    APIClient api;

    public GameServerTests()
    {
        EngineLoop.Reset();
        server.Start();
    }

    public void Dispose()
    {
        server.Dispose();
    }

    /// <summary>
    /// Polls up to 500 times, sleeping 10 ms and running one frame each round, which is about five
    /// seconds. It then returns silently, and the caller's own check fails.
    /// </summary>
    static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
    }

    HttpResponse Post(string path, Dictionary<string, string> fields)
    {
        HttpResponse got = null;
        new HttpClient().send(new HttpRequest("http://127.0.0.1:" + server.Port + path, fields, r => got = r), 5000);
        Wait(() => got != null);
        return got;
    }

    T Platform<T>(Action<QUARIZA.API.SuccessCallback, QUARIZA.API.FailCallback> send) where T : class, TBase
    {
        QUARIZA.API.ResponseContainer got = null;
        // Success and failure write to the same variable, so a failure still ends the wait and its
        // code and message appear in the assertion.
        send(rc => got = rc, rc => got = rc);
        Wait(() => got != null);
        Assert.True(got.payload is T, got.app_code + " " + got.message);
        return (T)got.payload;
    }

    ResponseContainer Call(Action<SuccessCallback, FailCallback> send)
    {
        ResponseContainer got = null;
        send(rc => got = rc, rc => got = rc);
        Wait(() => got != null);
        return got;
    }

    T Game<T>(Action<SuccessCallback, FailCallback> send) where T : class, TBase
    {
        ResponseContainer rc = Call(send);
        // On a wrong payload, the assertion message carries the HTTP status, the message code and
        // the message text.
        Assert.True(rc.payload is T, rc.http_status_code + " " + rc.msg_code + " " + rc.message);
        return (T)rc.payload;
    }

    void LogIn()
    {
        // auth_prepare must show the game in service and list the server's address among its
        // client infos.
        var platform = new QUARIZA.API.APIClient(server.Address);
        var prepare = Platform<QUARIZA.MsgAuthPrepareResponse>((s, f) => platform.auth_prepare(new QUARIZA.MsgAuthPrepareRequest(), s, f));
        Assert.Equal("INSERVICE", prepare.Status_game);
        Assert.Contains(prepare.Game_info.Client_infos, i => i.Name == "address" && i.Body.Contains(server.Address));
        var guest = new QUARIZA.MsgAuthSignupRequest();
        guest.Type_provider = "GUEST";
        // A guest signup on the platform gives the access token that the game's planet list and
        // signupdp both take.
        string token = Platform<QUARIZA.MsgAuthSignupResponse>((s, f) => platform.auth_signup(guest, s, f)).Access_token;

        api = new APIClient(server.Address);
        var planets = new TTypes.MsgAuthPlanetlistRequest();
        planets.Dp_access_token = token;
        MsgPlanet planet = Game<TTypes.MsgAuthPlanetlistResponse>((s, f) => api.auth_planetlist(planets, s, f)).Planet_list[0];
        var signup = new TTypes.MsgAuthSignupdpRequest();
        signup.Access_token = token;
        signup.Planet_id = planet.Id;
        // The guest is brand new on a fresh server, so signupdp reports Is_new.
        Assert.True(Game<TTypes.MsgAuthSignupdpResponse>((s, f) => api.auth_signupdp(signup, s, f)).Is_new);
    }

    [Fact]
    public void AGuestSignsInAndLogsInToTheLordOfTheCity()
    {
        LogIn();
        var login = new TTypes.MsgAuthLogin2Request();
        // A UTC offset of 32400 seconds, nine hours.
        login.Utc_offset = 32400;
        var res = Game<TTypes.MsgAuthLogin2Response>((s, f) => api.auth_login2(login, s, f));

        Assert.Equal("Lord", res.Lord.Name);
        Assert.Equal(res.Lord.Head_hero_id, res.Heroes[0].Id);
        Assert.Contains(res.Buildings, b => b.Type_building == "PALACE");
        Assert.NotEmpty(res.Setting.Mode_list);
        Assert.NotNull(res.Alert);
        Assert.NotNull(res.Setting.Url_setting.Notice_banners);
    }

    [Fact]
    public void AChangeOfTheStateShowsInLaterAnswersAndABadSignatureIsRefused()
    {
        LogIn();
        var rename = new MsgHeroRenameRequest();
        rename.Hero_id = "hero-1";
        rename.New_nick = "Blade";
        Assert.Equal("Blade", Game<MsgHeroRenameResponse>((s, f) => api.hero_rename(rename, s, f)).Hero.Nick);
        // The later hero_index answer shows the new nick, so the rename changed the server's
        // state.
        Assert.Equal("Blade", Game<MsgHeroIndexResponse>((s, f) => api.hero_index(new MsgHeroIndexRequest(), s, f)).Heroes[0].Nick);

        rename.Hero_id = "nobody";
        ResponseContainer unknown = Call((s, f) => api.hero_rename(rename, s, f));
        // An unknown hero is refused with HTTP status 250 and the code EC_NOT_FOUND, not with an
        // error status.
        Assert.Equal(250, unknown.http_status_code);
        Assert.Equal("EC_NOT_FOUND", unknown.msg_code);

        // A raw post that carries a real access key but a made-up signature must also be answered
        // with status 250.
        var forged = new Dictionary<string, string> { { "proto", "json" }, { "protocol_ver", "2016-10-25" }, { "access_key", api.access_key },
            { "ctime", "1700000000" }, { "salt", "0.5" }, { "signature", "not-signed" } };
        Assert.Equal(250, Post("/hero/index", forged).StatusCode);
    }

    [Fact]
    public void ADevelopmentIsATaskThatRaisesTheBuildingOnceOver()
    {
        LogIn();
        var develop = new MsgBuildingDevelopRequest();
        develop.Type = "FARM";
        develop.Hero_id = "hero-1";
        MsgTask task = Game<MsgBuildingDevelopResponse>((s, f) => api.building_develop(develop, s, f)).Task;
        Assert.Equal("FARM", task.Target_id);
        // A second develop while the first task runs is refused with EC_TASK_BUSY.
        Assert.Equal("EC_TASK_BUSY", Call((s, f) => api.building_develop(develop, s, f)).msg_code);

        var finish = new MsgTaskDevelopRequest();
        finish.Task_id = task.Id;
        // Finishing before the task's time is refused with EC_TASK_RUNNING. Is_quick finishes it
        // at once, raising FARM to level 2 and clearing the task list.
        Assert.Equal("EC_TASK_RUNNING", Call((s, f) => api.task_develop(finish, s, f)).msg_code);
        finish.Is_quick = true;
        Assert.Equal(2, Game<MsgTaskDevelopResponse>((s, f) => api.task_develop(finish, s, f)).Building.Level);
        Assert.Empty(Game<MsgTaskIndexResponse>((s, f) => api.task_index(s, f)).Tasks);
    }

    [Fact]
    public void APurchaseIsNeverPaid()
    {
        var purchase = new QUARIZA.MsgPaymentPurchase2Request();
        purchase.Product_id = "rune_100";
        purchase.Receipt = "receipt";
        var platform = new QUARIZA.API.APIClient(server.Address);
        // The platform client is used without LogIn. The receipt comes back INVALID with no
        // payments.
        var res = Platform<QUARIZA.MsgPaymentPurchase2Response>((s, f) => platform.payment_purchase2(purchase, s, f));
        Assert.Equal("INVALID", res.Status);
        Assert.Empty(res.Payments);
    }
}
