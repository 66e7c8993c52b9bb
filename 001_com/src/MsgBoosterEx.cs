using System;

public static class MsgBoosterEx {
    public static TimerData GetTimer(this MsgBooster b) {
        if (b == null) return null;
        // The first argument is the time already spent, Expires_in minus Started_ago.
        return new TimerData(b.Expires_in-b.Started_ago, b.Expires_in);
    }

    public static bool IsExpired(this MsgBooster b) {
        return LocalTime.IsOver(b.Expires_in);
    }

    public static int GetBoosted(this MsgBooster booster, int value) {
        if (booster == null) return value;
        // The rate is added as value plus rate/100, not multiplied. Example: value 100 and rate 20
        // give Round(100.2) = 100.
        return (int)Math.Round(value+booster.Boost_rate*0.01f);
    }
}
