/*
 * Skill actor predicates: a bonus needs a non-empty bonus type, and any skill id except
 * NORMAL_ATTACK counts as a skill.
 */
using System;

public static class MsgBattleSkillActorInfoEx {
    public static bool HasBonus(this MsgBattleSkillActorInfo s) {
        return s.Bonus_info != null && s.Bonus_info.Type.IsNotEmpty();
    }

    public static bool IsSkill(this MsgBattleSkillActorInfo s) {
        return s.Skill_id != "NORMAL_ATTACK";
    }
}
