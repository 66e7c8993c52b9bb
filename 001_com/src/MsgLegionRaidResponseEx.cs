/*
 * Repairs the legion raid report, then passes the lord's card id and every hero's card id through
 * ReplaceMissingHero.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgLegionRaidResponseEx
{
    public static void ReplaceMissing(this MsgLegionRaidResponse report)
    {
        report.Report.ReplaceMissing();
        report.Lord_simple.Card_id = report.Lord_simple.Card_id.ReplaceMissingHero("nor_hc_0010");
        foreach (MsgHero h in report.Heroes)
        {
            h.Card_id = h.Card_id.ReplaceMissingHero("nor_hc_0010");
        }
    }
}
