/*
 * Repairs missing data in the report of a land boss response.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgLandBossResponseEx
{
    public static void ReplaceMissing(this MsgLandBossResponse report)
    {
        report.Report.ReplaceMissing();
    }
}
