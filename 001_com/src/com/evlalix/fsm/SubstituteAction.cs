/*
 * Plays a substitution after Delay(1). The first target info gives the incoming hero and, in
 * Type_info, its slot index. A hero already in that slot of the party is swapped out in both BSM
 * and BattleObjManager. An empty slot gets the new hero added. The hero's hp is then reset, and
 * the "substitute" effect and text play at its root bone.
 */
using UnityEngine;
using TTypes;
using valvanor.anim;
using System;

namespace com.evlalix.fsm {
public class SubstituteAction {
  public const string EFFECT = "substitute";
  protected MsgBattleSkillInfo skill;
  private Action endCallback;

  internal SubstituteAction(MsgBattleSkillInfo s) {
    skill = s;
  }
  
  public void Play(Action callback) {
    Sequence seq = new Sequence(true);
    seq.Delay(1);
    seq.Add(Substitute);
    seq.Play(callback);
  }
  
  private void Substitute(Action callback) {
    // remove 
    var removeInfo = skill.Target_infos[0];
    // Type_info is read as the slot index within the incoming hero's party.
    int index  = removeInfo.Type_info.Value;
    var party = MsgBattleReportEx.GetPartyType(BattleScene.CurrentReport, removeInfo.Hero_id);
    var removeHero = SingletonBehaviour<BattleObjManager>.Inst.GetHero(party, index);
    if (removeHero != null) {
      BSM.Instance.SubstituteHero(removeHero.Id, removeInfo.Hero_id);
      SingletonBehaviour<BattleObjManager>.Inst.SubstituteHero(removeHero.Id, removeInfo.Hero_id);
    } else {  // add
      BSM.Instance.AddHero(removeInfo.Hero_id);
      SingletonBehaviour<BattleObjManager>.Inst.AddHero(party, index, removeInfo.Hero_id);
    }
    
    var effects = Singleton<BattleEffectTable>.Instance.GetEffects(EFFECT);
    var hero = SingletonBehaviour<BattleObjManager>.Inst.GetHero(removeInfo.Hero_id);
    // hp is reset to the hero data's value, and the current shield is kept.
    hero.SetHp(hero.GetData().hp, hero.shield);
    var pos = hero.GetBonePosition("root");
    SingletonBehaviour<BattleEffectManager>.Inst.CreateStaticEffect(effects.GetHitEffect(0), pos).Play();
    pos.y += 0.3f; // 커서 가려짐 감안.
    // The sequence's callback is passed to the text's Play, so the sequence goes on only when the
    // text ends.
    SingletonBehaviour<BattleEffectManager>.Inst.CreateHitText(pos, effects.GetHitText(0)).Play(callback);
  }
}

}
