/*
 * Builds the raid timer from the elite Devan's life time and expiry, or returns null when the
 * response has none.
 */
using valvanor.util;
using com.evlalix.network;

public static class MsgLegionIndexResponseEx
{
    public static TimerData GetRaidTimer(this MsgLegionIndexResponse res)
    {
        if (res.Devan_elite != null)
        {
            return new TimerData(res.Devan_elite.Life_time, res.Devan_elite.Expires_in);
        }
        return null;
    }
}
