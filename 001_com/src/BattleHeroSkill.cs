/*
 * Holds one row of skill_hero.csv. It links a card id to the ids of its attack and skill effects
 * and to optional idle, win and dead effect lists. Each list is parsed on first request and
 * cached. The ids are split on commas and spaces and tied to bones by position: idle effects use
 * IDLE_LIST, and win and dead effects share SUB_LIST. An empty column makes the getter return null
 * without caching.
 */
using UnityEngine;
using valvanor.asset;
using com.evlalix.fsm;
using System;

public class BattleHeroSkill {
    [SpreadSheetColumn("A")] public string cardId;
    [SpreadSheetColumn("B")] public string attackId;
    [SpreadSheetColumn("C")] public string skillId;
    [SpreadSheetColumn("D")] public string idleEffectId;
    [SpreadSheetColumn("E")] public string winEffectId;
    [SpreadSheetColumn("F")] public string deadEffectId;
    
    BattleEffectData[] idleEffects;
    BattleEffectData[] winEffects;
    BattleEffectData[] deadEffects;
    
    public BattleEffectData[] GetIdleEffects() 
    {
        if (idleEffectId.IsEmpty()) return null;
        if (idleEffects == null) {
            string[] param = idleEffectId.Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            idleEffects = new BattleEffectData[param.Length];
            // The array is sized by the number of ids but filled only up to the number of bones.
            // With more ids than bones, the extra slots stay null.
            for (int i = 0, count = Math.Min(idleEffects.Length, BoneId.IDLE_LIST.Length); i < count; i++) {
                idleEffects[i] = new BattleEffectData(param[i], BoneId.IDLE_LIST[i]);
                // Each effect takes this row's skillId column, not the id it was parsed from.
                idleEffects[i].skillId = skillId;
            }
        }
        return idleEffects;
    }

    public BattleEffectData[] GetWinEffects() 
    {
        if (winEffectId.IsEmpty()) return null;
        if (winEffects == null) {
            string[] param = winEffectId.Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            winEffects = new BattleEffectData[param.Length];
            // Win effects are limited by the length of SUB_LIST, like dead effects, and any slots
            // past it stay null.
            for (int i = 0, count = Math.Min(winEffects.Length, BoneId.SUB_LIST.Length); i < count; i++) {
                winEffects[i] = new BattleEffectData(param[i], BoneId.SUB_LIST[i]);
                winEffects[i].skillId = skillId;
            }
        }
        return winEffects;
    }
    
    public BattleEffectData[] GetDeadEffects() 
    {
        if (deadEffectId.IsEmpty()) return null;
        if (deadEffects == null) {
            string[] param = deadEffectId.Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            deadEffects = new BattleEffectData[param.Length];
            for (int i = 0, count = Math.Min(deadEffects.Length, BoneId.SUB_LIST.Length); i < count; i++) {
                deadEffects[i] = new BattleEffectData(param[i], BoneId.SUB_LIST[i]);
                deadEffects[i].skillId = skillId;
            }
        }
        return deadEffects;
    }
    
    public override string ToString() {
        return cardId;
    }
}
