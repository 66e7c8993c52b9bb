/*
 * Resolves which effect row a skill should use, from rows in skill_effect.csv keyed by skillId.
 * When a skill id has no row of its own, the lookups go through the hero's row in
 * BattleHeroSkillTable and use that row's attackId or skillId instead. If that still finds
 * nothing, they use the row keyed "missing". Each public method returns whatever that chain
 * yields.
 */
using UnityEngine;
using valvanor.asset;

public class BattleEffectTable : IndexTable<BattleEffectTable, BattleEffects>
{
    public static string MISSING_SKILL = "missing";

    protected override void Init()
    {
        this.Load("skill_effect.csv", r => r.skillId);
    }

    public BattleEffects GetActiveSkill(string heroType)
    {
        BattleHeroSkill skill = BattleHeroSkillTable.Instance.GetSkill(heroType);
        if (skill == null) {
            log.Error("No skill for {0}", heroType);
            // Reached only when GetSkill itself returns null, meaning the hero is unknown and the
            // "missing" hero row is absent too.
            return GetEffects(null);
        }
        return GetEffects(skill.skillId);
    }
    
    public BattleEffects GetAttackSkill(string heroType)
    {
        BattleHeroSkill skill = BattleHeroSkillTable.Instance.GetSkill(heroType);
        if (skill == null) {
            log.Error("No skill for {0}", heroType);
            return GetEffects(null);
        }
        return GetEffects(skill.attackId);
    }

    public BattleEffects GetEffects(MsgBattleSkillInfo skillInfo, string heroType)
    {
        string skillId = skillInfo.Actor_info.Skill_id;
        BattleEffects fx = GetRow(skillId);
        if (fx == null) {
            // The hero fallback follows the message's own kind: active skills take the hero's
            // skillId and everything else takes its attackId.
            if (MsgBattleSkillInfoEx.IsActiveSkill(skillInfo)) {
                fx = GetActiveSkill(heroType);
            } else {
                fx = GetAttackSkill(heroType);
            }
        }
        if (fx == null) {
            log.Error("Missing BattleEffects {0} of '{1}'", skillInfo.Actor_info.Skill_id, heroType);
            // This literal is equal to MISSING_SKILL, so it names the same last-resort row.
            fx = GetRow("missing");
        }
        return fx;
    }
    
    public BattleEffects GetEffects(string heroType, string skillId)
    {
        BattleEffects fx = GetRow(skillId);
        if (fx == null) {
            BattleHeroSkill skill = BattleHeroSkillTable.Instance.GetSkill(heroType);
            if (skill != null) {
                // An id with no row falls back by name: "NORMAL_ATTACK" maps to the hero's
                // attackId and any other id to the hero's skillId. Both go through
                // GetEffects(string), so an id on the hero row that is itself absent still ends at
                // the "missing" row.
                if (skillId == "NORMAL_ATTACK") {
                    return GetEffects(skill.attackId);
                } else {
                    return GetEffects(skill.skillId);
                }
            } else {
                log.Error("Missing BattleEffects {0} of '{1}'", skillId, heroType);
                return GetRow(MISSING_SKILL);
            }
        }
        return fx;
    }
    
    public BattleEffects GetEffects(string id)
    {
        // Single-id lookup with one fallback: the exact row if present, otherwise the
        // MISSING_SKILL row.
        BattleEffects fx = GetRow(id);
        if (fx == null) {
            fx = GetRow(MISSING_SKILL);
        }
        return fx;
    }
}
