/*
 * Builds a fever timer, passing Expires_in minus Started_ago as the first value and Expires_in as
 * the second.
 */
using valvanor.util;
using com.evlalix.network;
using valvanor.log;
using valvanor;

public static class MsgFeverEx
{
    public static TimerData GetTimer(this MsgFever b)
    {
        return new TimerData(b.Expires_in - b.Started_ago, b.Expires_in);
    }
}
