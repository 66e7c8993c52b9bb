using valvanor.unet;
using com.valvanor.unet;
using valvanor.util;
using com.evlalix.rest.msg;
using com.evlalix.rest;
using valvanor.rest;
using com.evlalix.config;
using com.evlalix.network;

public static class MsgVfcBattlerevengeResponseEx
{
    /// <summary>
    /// Only the report and the lord are patched; this response has no hero list handled here.
    /// </summary>
    public static void ReplaceMissing(this MsgVfcBattlerevengeResponse res)
    {
        res.Report.ReplaceMissing();
        res.Lord_simple.Card_id = res.Lord_simple.Card_id.ReplaceMissingHero("nor_hc_0010");
    }
}
