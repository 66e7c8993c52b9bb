/*
 * Holds one row of the skill effect sheet, with fields filled from the sheet columns named in each
 * attribute. The string columns are turned into effect data on first request and kept in private
 * fields, so later calls return the same objects. Ready and sub effects are lists of ids, each
 * tied to a bone by its position and chosen by an event name's number. Hit effects and hit texts
 * always form three slots, one per column, and a slot is null where its column is empty. Sounds
 * come from BattleSoundTable by skillId and are looked up anew on every GetSound call.
 */
using UnityEngine;
using System;
using System.Collections;
using valvanor.asset;
using System.Collections.Generic;

public class BattleEffects {
    [SpreadSheetColumn("A")] public string skillId;
    [SpreadSheetColumn("B")] public string readyEffectStr;
    [SpreadSheetColumn("C")] public string moveEffectStr;
    [SpreadSheetColumn("F")] public string hitEffect1Str;
    [SpreadSheetColumn("G")] public string hitText1Str;
    [SpreadSheetColumn("H")] public string hitEffect2Str;
    [SpreadSheetColumn("I")] public string hitText2Str;
    [SpreadSheetColumn("J")] public string hitEffect3Str;
    [SpreadSheetColumn("K")] public string hitText3Str;
    [SpreadSheetColumn("L")] public string subEffectStr;
    [SpreadSheetColumn("O")] public string hitCam;
    [SpreadSheetColumn("P", EffectGenType.each)] public EffectGenType attackEffectType;
    [SpreadSheetColumn("Q")] public string animName;
    [SpreadSheetColumn("D")] public float moveSpeed;
    [SpreadSheetColumn("E")] public TrackType trackType;
    [SpreadSheetColumn("M")] public string attackedHeroClip;
    [SpreadSheetColumn("N")] public string attackIntroCam;
    
    BattleEffectData[] readyEffects;
    MoveEffectData moveEffect;
    List<BattleEffectData> hitEffects;
    List<BattleHitText> hitText;
    BattleEffectData[] subEffects;
    BattleSound sound;
    
    /// <summary>
    /// Splits on both commas and spaces and drops empty pieces, so "fxA, fxB" gives two ids. The
    /// i-th id is tied to bones[i], so the bone list must hold at least as many entries as there
    /// are ids.
    /// </summary>
    private BattleEffectData[] Parse(string str, com.evlalix.fsm.BoneId[] bones)
    {
        string[] param = str.Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        BattleEffectData[] effects = new BattleEffectData[param.Length];
        for (int i = 0; i < effects.Length; i++) {
            effects[i] = new BattleEffectData(param[i], bones[i].ToString());
            effects[i].skillId = skillId;
            effects[i].genType = attackEffectType;
        }
        return effects;
    }

    private BattleEffectData Pick(BattleEffectData[] effects, string eventName) 
    {
        // Treats the number at the end of the event name as 1-based. A suffix of 3 selects element
        // 2, and a suffix of 0 or less is raised to 1 and selects element 0. An index past the end
        // of the array returns null.
        int suffix = Math.Max(valvanor.util.StringUtil.GetSuffix(eventName), 1) - 1;
        if (suffix >= 0 && suffix < effects.Length) {
            return effects[suffix];
        } else {
            return null;
        }
    }

    public BattleEffectData[] GetReadyEffects() 
    {
        // An empty column means the row has no ready effects, and null is returned without caching
        // anything.
        if (readyEffectStr.IsEmpty()) return null;
        if (readyEffects == null) {
            readyEffects = Parse(readyEffectStr, com.evlalix.fsm.BoneId.READY_LIST);
            // Only the first ready effect carries the ready sound, and only when a sound row
            // exists for this skillId.
            if (readyEffects.IsNotEmpty() && GetSound() != null) readyEffects[0].sound = GetSound().ready;
        }
        return readyEffects;
    }
    public BattleEffectData GetReadyEffect(string eventName)
    {
        BattleEffectData[] data = GetReadyEffects();
        if (data == null) return null;
        return Pick(data, eventName);
    }
    
    public MoveEffectData GetMovingEffect() 
    {
        if (moveEffectStr.IsEmpty()) return null;
        if (moveEffect == null) {
            // The move effect always uses linear easing. Its speed comes from column D and its
            // track type from column E.
            moveEffect = new MoveEffectData(moveEffectStr, com.evlalix.fsm.BoneId.MOVE);
            moveEffect.genType = attackEffectType;
            moveEffect.skillId = skillId;
            moveEffect.trackType = trackType;
            moveEffect.easeType = DaikonForge.Tween.EasingType.Linear;
            moveEffect.speed = moveSpeed;
            if (GetSound() != null) moveEffect.sound = GetSound().move;
        }
        return moveEffect;
    }
    
    public IList<BattleEffectData> GetHitEffects() 
    {
        // Always builds exactly three slots, from columns F, H and J in that order, keeping index
        // i tied to hit group i even when a column is blank.
        if (hitEffects == null) {
            hitEffects = new List<BattleEffectData>();
            if (hitEffect1Str.IsNotEmpty()) {
                hitEffects.Add(CreateBattleEffect(hitEffect1Str));
                // Only the first hit slot gets the hit sound, and only when column F is filled.
                if (GetSound() != null) hitEffects[0].sound = GetSound().hit;
            } else { 
                hitEffects.Add(null);
            }
            if (hitEffect2Str.IsNotEmpty()) {
                hitEffects.Add(CreateBattleEffect(hitEffect2Str));
            } else { 
                hitEffects.Add(null);
            }
            if (hitEffect3Str.IsNotEmpty()) {
                hitEffects.Add(CreateBattleEffect(hitEffect3Str));
            } else { 
                hitEffects.Add(null);
            }
        }
        return hitEffects;
    }
    
    public BattleEffectData GetHitEffect(int i)
    {
        IList<BattleEffectData> hits = GetHitEffects();
        if (hits.IsEmpty()) {
            return null;
        } else if (i < 0 || i >= hits.Count) {
            BattleEffectManager.log.Error("HitEffect '{0}' group out of range: {1}", skillId, i);
            i = Mathf.Clamp(i, 0, hits.Count - 1);
        }
        return hits[i];
    }
        
    private BattleEffectData CreateBattleEffect(string str)
    {
        // Hit effects are always attached to the BODY bone and take this row's skillId and
        // generation type.
        return new BattleEffectData(str, com.evlalix.fsm.BoneId.BODY){skillId = skillId, genType = attackEffectType};
    }

    public IList<BattleHitText> GetHitTexts()
    {
        if (hitText == null) {
            hitText = new List<BattleHitText>();
            if (hitText1Str.IsNotEmpty()) {
                // Each column is resolved through Message.Get before it is passed in, and
                // BattleHitText resolves its argument through Message.Get once more.
                hitText.Add(new BattleHitText(Message.Get(hitText1Str)));
            } else { 
                hitText.Add(null);
            }
            if (hitText2Str.IsNotEmpty()) {
                hitText.Add(new BattleHitText(Message.Get(hitText2Str)));
            } else { 
                hitText.Add(null);
            }
            if (hitText3Str.IsNotEmpty()) {
                hitText.Add(new BattleHitText(Message.Get(hitText3Str)));
            } else { 
                hitText.Add(null);
            }
        }
        return hitText;
    }
        
    public BattleHitText GetHitText(int i)
    {
        IList<BattleHitText> texts = GetHitTexts();
        // Unlike GetHitEffect, an out-of-range index returns null with no clamping or logging.
        if (i < 0 || i >= texts.Count) {
            return null;
        }
        return texts[i];
    }

    public BattleEffectData[] GetSubEffects()
    {
        if (subEffectStr.IsEmpty()) return null;
        if (subEffects == null) {
            // Sub effects are tied to SUB_LIST bones and, unlike ready effects, get no sound.
            subEffects = Parse(subEffectStr, com.evlalix.fsm.BoneId.SUB_LIST);
        }
        return subEffects;
    }
    
    public BattleEffectData GetSubEffect(string eventName)
    {
        BattleEffectData[] data = GetSubEffects();
        if (data == null) return null;
        return Pick(data, eventName);
    }
    
    public BattleSound GetSound() 
    {
        return BattleSoundTable.Instance.GetSound(this.skillId);
    }
    
    public override string ToString() {
        return skillId;
    }
}
