/// <summary>
/// Chat payload lookups: GetData returns the value of the first pair whose key equals the data
/// type's name, or null when pairs are absent or unmatched; the battle-report and legion-battle
/// checks test that value for non-emptiness.
/// </summary>
public static class MsgChatEx {
    public static string GetData(this MsgChat c, ChatDataType dataType) {
        if (c.Pairs == null) return null;
        foreach (var p in c.Pairs) {
            if (p.Key == dataType.ToString()) return p.Value;
        }
        return null;
    }

    public static bool IsBattleReport(this MsgChat c) {
        return GetData(c, ChatDataType.BATTLE_REPORT).IsNotEmpty();
    }

    public static bool IsLegionBattle(this MsgChat c) {
        return GetData(c, ChatDataType.LEGION_BATTLE).IsNotEmpty();
    }
}
