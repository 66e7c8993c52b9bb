/*
 * Predicates over one skill use: it is valid when it has at least one target, normal attacks are
 * recognized by their skill id, and the IsActiveSkill overloads find the actor's hero and check
 * that skill's active flag.
 */
using System;

public static class MsgBattleSkillInfoEx {
    public static bool IsValid(this MsgBattleSkillInfo s) {
        return s.Target_infos.IsNotEmpty();
    }

    public static bool IsNormalAttack(this MsgBattleSkillInfo s) {
        return s.Actor_info.Skill_id == "NORMAL_ATTACK";
    }

    public static bool IsActiveSkill(this MsgBattleSkillInfo s) {
        if (s.IsNormalAttack()) return false;
        // Resolves the actor's hero through BattleScene.CurrentReport, searching attack then
        // defense.
        var hero = BattleScene.CurrentReport.GetHero(s.Actor_info.Hero_id);
        var skill = hero.GetSkill(s.Actor_info.Skill_id);
        return skill != null && skill.Is_active;
    }

    public static bool IsActiveSkill(this MsgBattleSkillInfo s, MsgBattlePartyInfo party) {
        if (s.IsNormalAttack()) return false;
        var hero = party.GetHero(s.Actor_info.Hero_id);
        var skill = hero.GetSkill(s.Actor_info.Skill_id);
        return skill != null && skill.Is_active;
    }

    public static bool IsActiveSkill(this MsgBattleSkillInfo s, MsgHero hero) {
        // A null hero returns false here before any skill lookup.
        if (s.IsNormalAttack() || hero == null) return false;
        var skill = hero.GetSkill(s.Actor_info.Skill_id);
        return skill != null && skill.Is_active;
    }

    public static bool IsSubstitute(this MsgBattleSkillInfo s) {
        // Only the first target is checked; the skill counts as a substitute when that target's
        // info type is RUSH.
        var act = s.Target_infos.Get(0);
        return act != null && act.Type_info != null && act.Type_info.Type == BattleInfoType.RUSH.ToString();
    }
}
