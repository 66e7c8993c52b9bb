
/// <summary>
/// Puts the default card id "nor_hc_0010" in place of missing hero cards across an arena battle
/// response: the embedded report, the lord and each listed hero.
/// </summary>
public static class MsgArenaBattleResponseEx
{
    public static void ReplaceMissing(this MsgArenaBattleResponse report)
    {
        report.Report.ReplaceMissing();
        report.Lord_simple.Card_id = MsgBattleReportEx.ReplaceMissingHero(report.Lord_simple.Card_id, "nor_hc_0010");
        foreach (var h in report.Heroes)
            h.Card_id = MsgBattleReportEx.ReplaceMissingHero(h.Card_id, "nor_hc_0010");
    }
}
