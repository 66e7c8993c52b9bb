using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using API;
using LitJson;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;
using Xunit;

// The server stand-in started in-process on a free port, spoken to as the client speaks: requests
// written with TJSONProtocol, posted through API.HttpRequest with the fields and signature that
// APIClient._send makes, answers read by the messages' own Read.
[Collection("UnityEngine")]
public class GameServerTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server(0, GameServer.Program.FindRes());
    string accessKey = "";
    string secretKey = "";

    public GameServerTests()
    {
        EngineLoop.Reset();
        server.Start();
    }

    public void Dispose()
    {
        server.Dispose();
    }

    static string ThriftJson(TBase message)
    {
        var transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
        message.Write(new TJSONProtocol(transport));
        return Encoding.UTF8.GetString(((MemoryStream)transport.OutputStream).ToArray());
    }

    HttpResponse Post(string path, string protocolVer, TBase request, string secret = null)
    {
        string param = request == null ? null : ThriftJson(request);
        var fields = new Dictionary<string, string> { { "proto", "json" }, { "protocol_ver", protocolVer } };
        if (param != null) fields["params"] = param;
        if (accessKey != "") fields["access_key"] = accessKey;
        fields["ctime"] = "1700000000";
        fields["salt"] = "0.5";
        string signed = (secret ?? secretKey) + fields["ctime"] + fields["salt"] + param;
        fields["signature"] = Convert.ToBase64String(SHA1.HashData(Encoding.UTF8.GetBytes(signed)));
        HttpResponse got = null;
        new HttpClient().send(new HttpRequest("http://127.0.0.1:" + server.Port + path, fields, r => got = r), 5000);
        for (int i = 0; i < 500 && got == null; i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
        return got;
    }

    T Game<T>(string path, TBase request) where T : TBase, new()
    {
        HttpResponse response = Post(path, "2016-10-25", request);
        Assert.True(response.StatusCode == 200, response.getData());
        var message = new T();
        ((dynamic)message).Read(JsonMapper.ToObject(response.getData()), true);
        return message;
    }

    T Platform<T>(string path, TBase request) where T : TBase, new()
    {
        HttpResponse response = Post(path, "2014-12-19", request);
        Assert.Equal(200, response.StatusCode);
        var message = new T();
        ((dynamic)message).Read(JsonMapper.ToObject(response.getData()));
        return message;
    }

    void LogIn()
    {
        var prepare = Platform<QUARIZA.MsgAuthPrepareResponse>("/auth/prepare", new QUARIZA.MsgAuthPrepareRequest());
        Assert.Equal("INSERVICE", prepare.Status_game);
        Assert.Contains(prepare.Game_info.Client_infos, i => i.Name == "address" && i.Body.Contains(server.Address));
        var guest = new QUARIZA.MsgAuthSignupRequest();
        guest.Type_provider = "GUEST";
        string token = Platform<QUARIZA.MsgAuthSignupResponse>("/auth/signup", guest).Access_token;
        var planets = new TTypes.MsgAuthPlanetlistRequest();
        planets.Dp_access_token = token;
        MsgPlanet planet = Game<TTypes.MsgAuthPlanetlistResponse>("/auth/planetlist", planets).Planet_list[0];
        var signup = new TTypes.MsgAuthSignupdpRequest();
        signup.Access_token = token;
        signup.Planet_id = planet.Id;
        var keys = Game<TTypes.MsgAuthSignupdpResponse>("/auth/signupdp", signup);
        Assert.True(keys.Is_new);
        accessKey = keys.Access_key;
        secretKey = keys.Secret_key;
    }

    [Fact]
    public void AGuestSignsInAndLogsInToTheLordOfTheCity()
    {
        LogIn();
        var login = new TTypes.MsgAuthLogin2Request();
        login.Utc_offset = 32400;
        var res = Game<TTypes.MsgAuthLogin2Response>("/auth/login2", login);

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
        Assert.Equal("Blade", Game<MsgHeroRenameResponse>("/hero/rename", rename).Hero.Nick);
        Assert.Equal("Blade", Game<MsgHeroIndexResponse>("/hero/index", null).Heroes[0].Nick);

        rename.Hero_id = "nobody";
        HttpResponse unknown = Post("/hero/rename", "2016-10-25", rename);
        Assert.Equal(250, unknown.StatusCode);
        Assert.Equal("EC_NOT_FOUND", (string)JsonMapper.ToObject(unknown.getData())["msg_code"]);

        HttpResponse forged = Post("/hero/index", "2016-10-25", null, "not-the-secret");
        Assert.Equal(250, forged.StatusCode);
    }

    [Fact]
    public void ADevelopmentIsATaskThatRaisesTheBuildingOnceOver()
    {
        LogIn();
        var develop = new MsgBuildingDevelopRequest();
        develop.Type = "FARM";
        develop.Hero_id = "hero-1";
        MsgTask task = Game<MsgBuildingDevelopResponse>("/building/develop", develop).Task;
        Assert.Equal("FARM", task.Target_id);
        Assert.Equal(250, Post("/building/develop", "2016-10-25", develop).StatusCode);

        var finish = new MsgTaskDevelopRequest();
        finish.Task_id = task.Id;
        Assert.Equal(250, Post("/task/develop", "2016-10-25", finish).StatusCode);
        finish.Is_quick = true;
        Assert.Equal(2, Game<MsgTaskDevelopResponse>("/task/develop", finish).Building.Level);
        Assert.Empty(Game<MsgTaskIndexResponse>("/task/index", null).Tasks);
    }

    [Fact]
    public void APurchaseIsNeverPaid()
    {
        LogIn();
        var purchase = new QUARIZA.MsgPaymentPurchase2Request();
        purchase.Product_id = "rune_100";
        purchase.Receipt = "receipt";
        var res = Platform<QUARIZA.MsgPaymentPurchase2Response>("/payment/purchase2", purchase);
        Assert.Equal("INVALID", res.Status);
        Assert.Empty(res.Payments);
    }
}
