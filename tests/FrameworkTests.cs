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
        Assert.Equal("5", rows[1].heroGrade);
        Assert.True(rows[1].onGuard);
    }

    [Fact]
    public void TheLexiconGivesTheTextOfTheLanguageElseOfTheMotherLanguage()
    {
        string root = System.IO.Path.Combine(AppContext.BaseDirectory, "../../../../res/table/");
        Message.Clear();
        Message.AddLexicon(System.IO.File.ReadAllBytes(root + "lexicon.csv"));
        Message.AddAltLexicon(Encoding.UTF8.GetBytes("id,English\nOK,Alt OK\nLEVEL,Level {0}\n"));
        Message.SetMotherLanguage(SystemLanguage.English);
        Message.SetLanguage(SystemLanguage.Korean);

        Assert.Equal("확인", Message.Get("OK"));
        Assert.Equal("Level 3", Message.Get("LEVEL", 3));
        Assert.Equal("NO_SUCH_KEY", Message.Get("NO_SUCH_KEY"));
        Message.SetLanguage(SystemLanguage.English);
        Assert.Equal("OK", Message.Get("OK"));
    }

    [Fact]
    public void AnEventReachesItsListenerUntilItDeregisters()
    {
        List<object> got = new List<object>();
        Action<object> listener = o => got.Add(o);
        EventComponent.RegisterListener("test.changed", listener);
        EventComponent.SendEvent("test.changed", 7);
        EventComponent.SendEvent("test.other", 8);
        EventComponent.DeregisterListener("test.changed", listener);
        EventComponent.SendEvent("test.changed", 9);

        Assert.Equal(new List<object> { 7 }, got);
    }

    [Fact]
    public void ATimerFiresOnceAfterItsTime()
    {
        EngineLoop.Reset();
        int fired = 0;
        float firedAt = -1;
        GameObject o = new GameObject("timer");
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
        seq.Add(c => { log.Add("b"); continueB = c; });
        seq.AddConcurrent(() => log.Add("b2"));
        seq.Delay(1f);
        seq.Add(() => log.Add("c"));
        seq.Play(() => log.Add("end"));

        EngineLoop.RunFrames(60);
        Assert.Equal(new[] { "a", "b", "b2" }, log);
        continueB();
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
        seq.Stop();
        EngineLoop.RunFrames(60);

        Assert.False(ended);
    }
}
