/*
 * Repairs the dungeon boss report, then passes the lord's card id and every party hero's card id
 * through ReplaceMissingHero.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgLandDungeonbossResponseEx
{
    public static void ReplaceMissing(this MsgLandDungeonbossResponse report)
    {
        report.Report.ReplaceMissing();
        report.Lord.Card_id = report.Lord.Card_id.ReplaceMissingHero("nor_hc_0010");
        foreach (MsgHero h in report.Party_heroes)
        {
            h.Card_id = h.Card_id.ReplaceMissingHero("nor_hc_0010");
        }
    }
}
