/// <summary>
/// Swaps a card id with no local asset for the raid-boss default; null instances are ignored.
/// </summary>
public static class MsgDevanEliteSimpleEx {
    public static void ToLocal(this MsgDevanEliteSimple devan) {
        if (devan == null) return;
        devan.Card_id = MsgBattleReportEx.ReplaceMissingHero(devan.Card_id, MsgBattleReportEx.MISSING_RAID_BOSS);
    }
}
