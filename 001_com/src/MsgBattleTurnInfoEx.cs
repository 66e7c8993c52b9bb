/// <summary>
/// Turn helpers: mana is the actor's trait fraction, and a turn is active when any skill info is an
/// active skill in the current battle report.
/// </summary>
public static class MsgBattleTurnInfoEx {
    public static float GetMana(this MsgBattleTurnInfo turn) {
        return turn.Actor_info.Trait_info.GetMana();
    }

    public static bool IsActiveSkill(this MsgBattleTurnInfo turn) {
        foreach (var skillInfo in turn.Skill_infos) {
            if (skillInfo.IsActiveSkill()) return true;
        }
        return false;
    }
}
