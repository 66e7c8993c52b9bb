
/// <summary>
/// Helpers over one hero's battle record, which holds the hero's state before the battle and,
/// optionally, after it. GetHero prefers the after state, while GetId always reads the before
/// state. The boss kind is mapped from the Type_hero string and falls back to NONE for any other
/// value.
/// </summary>
public static class MsgBattleHeroInfoEx
{
    public static BossType GetBossType(this MsgBattleHeroInfo h)
    {
        if (h.Type_hero == "SUPER_BOSS")
            return BossType.SUPER_BOSS;
        else if (h.Type_hero == "NORMAL_BOSS")
            return BossType.NORMAL_BOSS;
        else if (h.Type_hero == "RAID")
            return BossType.RAID;
        else
            return BossType.NONE;
    }

    /// <summary>
    /// Checks whether slot_id was set on the message rather than its value, so a hero in slot 0
    /// still counts as in battle.
    /// </summary>
    public static bool IsInBattle(this MsgBattleHeroInfo h)
    {
        // Generated entities have no assigned slot
        return h.__isset.slot_id;
    }

    public static MsgHero GetHero(this MsgBattleHeroInfo h)
    {
        return h.Hero_after != null ? h.Hero_after : h.Hero_before;
    }

    public static string GetId(this MsgBattleHeroInfo h)
    {
        return h.Hero_before.Id;
    }
}
