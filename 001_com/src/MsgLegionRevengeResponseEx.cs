/*
 * Repairs the revenge report, then passes the lord's card id and every hero's card id through
 * ReplaceMissingHero.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgLegionRevengeResponseEx
{
    public static void ReplaceMissing(this MsgLegionRevenge2Response res)
    {
        res.Report.ReplaceMissing();
        res.Lord_simple.Card_id = res.Lord_simple.Card_id.ReplaceMissingHero("nor_hc_0010");
        foreach (MsgHero h in res.Heroes)
        {
            h.Card_id = h.Card_id.ReplaceMissingHero("nor_hc_0010");
        }
    }
}
