/*
 * Repairs the report and replaces a missing lord card id; hero card ids are not touched.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgVfcBattlerevengeResponseEx
{
    public static void ReplaceMissing(this MsgVfcBattlerevengeResponse res)
    {
        res.Report.ReplaceMissing();
        res.Lord_simple.Card_id = res.Lord_simple.Card_id.ReplaceMissingHero("nor_hc_0010");
    }
}
