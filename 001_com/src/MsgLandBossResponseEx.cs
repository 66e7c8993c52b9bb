using valvanor.unet;
using com.valvanor.unet;
using valvanor.util;
using com.evlalix.rest.msg;
using com.evlalix.rest;
using valvanor.rest;
using com.evlalix.config;
using com.evlalix.network;

public static class MsgLandBossResponseEx
{
    /// <summary>
    /// Only the report is patched; this response has no lord or hero list handled here.
    /// </summary>
    public static void ReplaceMissing(this MsgLandBossResponse report)
    {
        report.Report.ReplaceMissing();
    }
}
