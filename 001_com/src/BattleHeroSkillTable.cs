/*
 * Indexes hero skill rows by cardId. GetSkill matches the hero type without regard to case and,
 * with a warning, falls back to the row keyed "missing" when there is no match.
 */
using UnityEngine;
using valvanor.asset;

public class BattleHeroSkillTable : IndexTable<BattleHeroSkillTable, BattleHeroSkill>
{
    protected override void Init()
    {
        this.Load("skill_hero.csv", r => r.cardId);
    }
    
    public BattleHeroSkill GetSkill(string heroType)
    {
        BattleHeroSkill skill = GetRowIgnoreCase(heroType);
        if (skill == null) {
            log.Warn("No skill for hero {0}", heroType);
            return GetRow("missing");
        } else {
            return skill;
        }
    }
}
