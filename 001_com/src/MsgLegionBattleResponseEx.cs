/*
 * Repairs the legion battle report, then passes the lord's card id and every hero's card id
 * through ReplaceMissingHero.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgLegionBattleResponseEx
{
    public static void ReplaceMissing(this MsgLegionBattleResponse report)
    {
        report.Report.ReplaceMissing();
        report.Lord_simple.Card_id = report.Lord_simple.Card_id.ReplaceMissingHero("nor_hc_0010");
        foreach (MsgHero h in report.Heroes)
        {
            h.Card_id = h.Card_id.ReplaceMissingHero("nor_hc_0010");
        }
    }
}
