/*
 * Repairs missing data in the report of a land invader response.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgLandInvaderResponseEx
{
    public static void ReplaceMissing(this MsgLandInvaderResponse report)
    {
        report.Report.ReplaceMissing();
    }
}
