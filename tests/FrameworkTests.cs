/*
 * Checks the framework's parts one at a time: CSV rows read into field classes, the lexicon's
 * language fallback, named events, and the timer and sequence that run on frames of EngineLoop. It
 * also covers the CDN downloader filling the local cache, the scene stack's back navigation, the
 * stored prefs and the audio table. Tests that count frames call EngineLoop.Reset first. Tests
 * that point Application.persistentDataPath or the CDN server at a temp directory restore both in
 * a finally block and delete the directory.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using valvanor.asset;
using valvanor.util;
using Xunit;

[Collection("UnityEngine")]
public class FrameworkTests
{
    [Fact]
    public void CsvRowsAreReadIntoTheTableClass()
    {
        string csv = "cardId,wikiType,heroGrade,onTavern,onGuard\n"
            + "hero_a,hero,3,TRUE,FALSE\n"
            + "\"hero_b\",\"mon,ster\",5,false,1\n"
            + "\n"
            + "after_blank,hero,4,false,false\n";
        List<HeroWikiInfo> rows = new SpreadSheet(Encoding.UTF8.GetBytes(csv)).GetRows<HeroWikiInfo>();

        Assert.Equal(2, rows.Count);
        Assert.Equal("hero_a", rows[0].cardId);
        Assert.True(rows[0].onTavern);
        Assert.False(rows[0].onGuard);
        Assert.Equal("mon,ster", rows[1].wikiType);
        // heroGrade is a string field, so the 5 in the row comes back as the text "5".
        Assert.Equal("5", rows[1].heroGrade);
        Assert.True(rows[1].onGuard);
    }

    [Fact]
    public void TheLexiconGivesTheTextOfTheLanguageElseOfTheMotherLanguage()
    {
        // Climbs four directories from the test binary's directory to reach the res/table folder
        // with the lexicon table.
        string root = System.IO.Path.Combine(AppContext.BaseDirectory, "../../../../res/table/");
        Message.Clear();
        Message.AddLexicon(System.IO.File.ReadAllBytes(root + "lexicon.csv"));
        Message.AddAltLexicon(Encoding.UTF8.GetBytes("id,English\nOK,Alt OK\nLEVEL,Level {0}\n"));
        Message.SetMotherLanguage(SystemLanguage.English);
        Message.SetLanguage(SystemLanguage.Korean);

        // With Korean as the language, OK resolves to the Korean text from lexicon.csv. A key
        // found in no table comes back as the key itself.
        Assert.Equal("확인", Message.Get("OK"));
        // The extra argument fills the {0} in the text, so 3 gives "Level 3".
        Assert.Equal("Level 3", Message.Get("LEVEL", 3));
        Assert.Equal("NO_SUCH_KEY", Message.Get("NO_SUCH_KEY"));
        // With English as the language, OK gives the "OK" of lexicon.csv rather than the "Alt OK"
        // of the alt lexicon.
        Message.SetLanguage(SystemLanguage.English);
        Assert.Equal("OK", Message.Get("OK"));
    }

    [Fact]
    public void AnEventReachesItsListenerUntilItDeregisters()
    {
        List<object> got = new List<object>();
        Action<object> listener = o => got.Add(o);
        // The same delegate instance goes to register and deregister, and only the event name
        // test.changed reaches it.
        EventComponent.RegisterListener("test.changed", listener);
        EventComponent.SendEvent("test.changed", 7);
        EventComponent.SendEvent("test.other", 8);
        EventComponent.DeregisterListener("test.changed", listener);
        EventComponent.SendEvent("test.changed", 9);

        // Only 7 arrives: 8 went to another event name, and 9 was sent after the listener
        // deregistered.
        Assert.Equal(new List<object> { 7 }, got);
    }

    [Fact]
    public void ATimerFiresOnceAfterItsTime()
    {
        EngineLoop.Reset();
        int fired = 0;
        float firedAt = -1;
        GameObject o = new GameObject("timer");
        // 120 frames run well past the one-second time. The single count shows that the timer
        // fires once and does not repeat, and firedAt must fall within 0.2 s after it was due.
        TimerControl.CreateTimer(o, () => { fired++; firedAt = Time.time; }, 1f, false).Begin();
        EngineLoop.RunFrames(120);

        Assert.Equal(1, fired);
        Assert.InRange(firedAt, 1f, 1.2f);
    }

    [Fact]
    public void ASequencePlaysItsStepsInOrderAndWaitsForItsDelays()
    {
        EngineLoop.Reset();
        List<string> log = new List<string>();
        Action continueB = null;
        valvanor.anim.Sequence seq = new valvanor.anim.Sequence(true);
        seq.Add(() => log.Add("a"));
        // This step gets a continuation and holds the sequence until that continuation is called.
        // The concurrent step b2 still runs alongside it.
        seq.Add(c => { log.Add("b"); continueB = c; });
        seq.AddConcurrent(() => log.Add("b2"));
        seq.Delay(1f);
        seq.Add(() => log.Add("c"));
        seq.Play(() => log.Add("end"));

        // 60 frames leave the log at b2, because b has not called continueB yet.
        EngineLoop.RunFrames(60);
        Assert.Equal(new[] { "a", "b", "b2" }, log);
        continueB();
        // After continueB, 15 frames are too few for the one-second Delay. The further 30 frames
        // let c and then the completion callback run.
        EngineLoop.RunFrames(15);
        Assert.Equal(new[] { "a", "b", "b2" }, log);
        EngineLoop.RunFrames(30);
        Assert.Equal(new[] { "a", "b", "b2", "c", "end" }, log);
        Assert.False(seq.IsPlaying());
    }

    [Fact]
    public void AStoppedSequenceNeverCallsBack()
    {
        EngineLoop.Reset();
        bool ended = false;
        valvanor.anim.Sequence seq = new valvanor.anim.Sequence(true);
        seq.Delay(0.5f);
        seq.Play(() => ended = true);
        // Stop comes before the 0.5 s delay ends, so the callback given to Play is never run.
        seq.Stop();
        EngineLoop.RunFrames(60);

        Assert.False(ended);
    }

    [Fact]
    public void TheDownloaderBringsTheCatalogFilesIntoTheCacheThatTablesReadFrom()
    {
        EngineLoop.Reset();
        // The temp folder acts as the CDN. Its catalog names the one file to fetch,
        // res/table/tip.csv.
        string cdn = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fw-cdn-" + Guid.NewGuid().ToString("N"));
        string data = cdn + "-data";
        System.IO.Directory.CreateDirectory(cdn + "/res/table");
        System.IO.File.WriteAllText(cdn + "/res/catalog.txt", "res/table/tip.csv\n");
        System.IO.File.WriteAllText(cdn + "/res/table/tip.csv", "id,tip\nt1,TIP_1\n");
        string oldData = Application.persistentDataPath;
        Application.persistentDataPath = data;
        try
        {
            Cdn.SetCdnServer(cdn);
            Cdn.Cache.ToLocal();
            // The runner of the main thread's queue, which the start makes with the objects that live across scenes.
            new GameObject("Threading").AddComponent<valvanor.threading.Threading>();
            CdnDownloader downloader = new GameObject("download").AddComponent<CdnDownloader>();
            // result starts as a sentinel exception, so a success that reports null can be told
            // apart from no call at all.
            Exception result = new Exception("not called");
            downloader.Download("7", e => result = e);
            DateTime until = DateTime.Now.AddSeconds(10);
            // Runs frames with short sleeps until the callback replaces the sentinel, giving up
            // after ten seconds.
            while ((result != null && result.Message == "not called") && DateTime.Now < until)
            {
                EngineLoop.Frame();
                System.Threading.Thread.Sleep(5);
            }

            Assert.Null(result);
            Assert.Equal(DownloadStep.END, downloader.GetStep());
            System.IO.File.Delete(cdn + "/res/table/tip.csv");
            byte[] bytes = null;
            Cdn.Cache.GetBytes("${CDN}/res/table/tip.csv", b => bytes = b);
            Assert.Equal("t1", new SpreadSheet(bytes).GetRows<TipLikeRow>()[0].id);
        }
        finally
        {
            Application.persistentDataPath = oldData;
            Cdn.SetCdnServer("");
            System.IO.Directory.Delete(cdn, true);
            System.IO.Directory.Delete(data, true);
        }
    }

    class TipLikeRow
    {
        [SpreadSheetColumn("A")] public string id;
    }

    [Fact]
    public void GoingBackReturnsToTheSceneLeftAndSkipsExcludedOnes()
    {
        EngineLoop.Reset();
        foreach (string s in new[] { "city", "explore", "login" })
        {
            // Each scene is registered with an empty loader so that the scenes can be loaded by
            // name.
            EngineLoop.RegisterScene(s, () => { });
        }
        SceneStack.Clear();
        // Excluding login keeps it off the stack, so after city and explore the only previous
        // scene is city.
        SceneStack.AddExclude("login");
        EngineLoop.LoadScene("login");
        new GameObject("loader").AddComponent<SceneLoader>();
        List<string> released = new List<string>();
        SingletonBehaviour<SceneLoader>.Instance.AddOneShotPreCallback(s => released.Add(s));

        SceneLoader.Load("city");
        // Two frames after each load let it complete before the next step.
        EngineLoop.RunFrames(2);
        SceneLoader.Load("explore", true);
        EngineLoop.RunFrames(2);
        Assert.Equal("city", SceneStack.PeekPreviousScene());
        SceneLoader.PreviousScene(null);
        EngineLoop.RunFrames(2);

        Assert.Equal("city", Application.loadedLevelName);
        Assert.False(SceneStack.HasPreviousScene());
        // The one-shot pre-callback is recorded once, with city, even though two more loads
        // follow.
        Assert.Equal(new[] { "city" }, released);
    }

    [Fact]
    public void PrefsKeepListsDictionariesAndEnumsAndFallBackForAbsentKeys()
    {
        // A fresh key each run keeps earlier stored prefs from mixing in.
        string key = "fw-test-" + Guid.NewGuid().ToString("N");
        config.ex.GamePrefs.SetList(key, new List<int> { 3, 1, 2 }, ",");
        config.ex.GamePrefs.SetDictionary(key + "d", new Dictionary<string, long> { { "a", 5 } }, "/");
        config.ex.GamePrefs.SetFloat(key + "f", 1.5f);

        Assert.Equal(new List<int> { 3, 1, 2 }, config.ex.GamePrefs.GetList(key, int.Parse, null));
        Assert.Equal(5L, config.ex.GamePrefs.GetDictionary(key + "d", k => k, long.Parse)["a"]);
        Assert.Equal(1.5f, config.ex.GamePrefs.GetFloat(key + "f", 0f));
        // Neither the enum key nor the bool key was ever set, so both calls return the defaults
        // they were given.
        Assert.Equal(SystemLanguage.Korean, config.ex.GamePrefs.GetEnum(key + "e", SystemLanguage.Korean));
        Assert.True(config.ex.GamePrefs.GetBool(key + "b", true));
        // Reading a default does not create the key.
        Assert.False(config.ex.GamePrefs.HasKey(key + "b"));
        config.ex.GamePrefs.SetBool(key + "b", false);
        Assert.False(config.ex.GamePrefs.GetBool(key + "b", true));
        config.ex.GamePrefs.Remove(key + "b");
        Assert.False(config.ex.GamePrefs.HasKey(key + "b"));
        config.ex.GamePrefs.Remove(key);
        config.ex.GamePrefs.Remove(key + "d");
        config.ex.GamePrefs.Remove(key + "f");
    }

    [Fact]
    public void SceneEventsChangeTheMusicUnlessTheMusicIsSwitchedOff()
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fw-audio-" + Guid.NewGuid().ToString("N"));
        System.IO.Directory.CreateDirectory(dir + "/res/table");
        // city has only a bgm and city.market has only an sfx, so each event sets a single
        // channel.
        System.IO.File.WriteAllText(dir + "/res/table/audio.csv", "eventId,bgm,sfx\ncity,bgm_city,\ncity.market,,sfx_market\n");
        string oldData = Application.persistentDataPath;
        Application.persistentDataPath = dir + "/data";
        try
        {
            Cdn.SetCdnServer(dir);
            AudioTable table = Singleton<AudioTable>.Instance;
            table.Reload();
            // Switches the music on first, so the result does not depend on what an earlier test
            // left behind.
            AudioBridge.Play(valvanor.asset.AudioEvent.bgm_on, "bgm");
            table.Play("city");
            table.Play("city.market");
            Assert.Equal("bgm_city", AudioBridge.GetPlaying("bgm"));
            Assert.Equal("sfx_market", AudioBridge.GetPlaying("sfx"));

            AudioBridge.Play(valvanor.asset.AudioEvent.bgm_off, "bgm");
            // With the music switched off, the city event leaves no bgm playing.
            table.Play("city");
            Assert.Null(AudioBridge.GetPlaying("bgm"));
        }
        finally
        {
            Application.persistentDataPath = oldData;
            Cdn.SetCdnServer("");
            AudioBridge.Play(valvanor.asset.AudioEvent.bgm_on, "bgm");
            System.IO.Directory.Delete(dir, true);
        }
    }
}
