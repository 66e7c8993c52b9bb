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
        // The value is multiplied by 1 plus rate/100. Example: value 100 and rate 20
        // give Round(120) = 120.
        return (int)Math.Round(value*(1+booster.Boost_rate*0.01f));
    }
}
