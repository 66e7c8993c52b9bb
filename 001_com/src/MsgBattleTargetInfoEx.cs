/*
 * Target predicates: a bonus is any non-empty bonus type, and a miss is a bonus whose type names
 * MISS.
 */
using System;

public static class MsgBattleTargetInfoEx {
    public static bool HasBonus(this MsgBattleTargetInfo t) {
        return t.Bonus_info != null && t.Bonus_info.Type.IsNotEmpty();
    }

    public static bool IsMiss(this MsgBattleTargetInfo t) {
        return t.Bonus_info != null && t.Bonus_info.Type == BattleInfoType.MISS.ToString();
    }
}
