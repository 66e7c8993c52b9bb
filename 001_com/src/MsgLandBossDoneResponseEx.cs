/*
 * Repairs the report, then passes the lord's card id and every party hero's card id through
 * ReplaceMissingHero with a fixed default.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgLandBossDoneResponseEx
{
    public static void ReplaceMissing(this MsgLandBossdoneResponse res)
    {
        res.Report.ReplaceMissing();
        res.Lord_simple.Card_id = res.Lord_simple.Card_id.ReplaceMissingHero("nor_hc_0010");
        foreach (MsgHero h in res.Party_heroes)
        {
            h.Card_id = h.Card_id.ReplaceMissingHero("nor_hc_0010");
        }
    }
}
