using valvanor.unet;
using com.valvanor.unet;
using valvanor.util;
using com.evlalix.rest.msg;
using com.evlalix.rest;
using valvanor.rest;
using com.evlalix.config;
using com.evlalix.network;

public static class MsgLandInvaderResponseEx
{
    /// <summary>
    /// Patches only the report's missing heroes.
    /// </summary>
    public static void ReplaceMissing(this MsgLandInvaderResponse report)
    {
        report.Report.ReplaceMissing();
    }
}
