/// <summary>
/// Elite enemy helpers: the timer pairs its life time with its expiry, expiry is compared against
/// local time, and ToLocalTime converts heroes, expiry and histories, then swaps an unknown card id
/// for the raid-boss default.
/// </summary>
public static class MsgDevanEliteEx {
    public static TimerData GetTimer(this MsgDevanElite devan) {
        return new TimerData(devan.Life_time, devan.Expires_in);
    }

    public static bool IsExpired(this MsgDevanElite devan) {
        return LocalTime.IsOver(devan.Expires_in);
    }

    public static void ToLocalTime(this MsgDevanElite devan) {
        if (devan == null) return;
        devan.Heroes.ForEachEx(h => h.ToLocalTime());
        devan.Expires_in = LocalTime.TimeLeftToLocalTime(devan.Expires_in);
        devan.Histories.ForEachEx(h => LocalTime.ToLocalTime(h));
        devan.Card_id = MsgBattleReportEx.ReplaceMissingHero(devan.Card_id, MsgBattleReportEx.MISSING_RAID_BOSS);
    }
}
