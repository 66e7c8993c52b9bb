/*
 * A HitAction that takes its targets straight from the skill info's Target_infos. It replaces the
 * hit-event hook with an empty one. The two constructors only pass their arguments to the base.
 */
using UnityEngine;
using Spine;
using System.Collections.Generic;
using valvanor.anim;
using TTypes;

namespace com.evlalix.fsm {
public class Reaction : HitAction {
  internal Reaction(BattleState state, MsgBattleSkillInfo s) : base(state, s) {
  }

  internal Reaction(BattleState state, MsgBattleSkillInfo info, BattleEffects skill) : base(state, info, skill) {
  }

  protected override void OnHitEvent() {
    
  }

  protected override List<MsgBattleTargetInfo> GetTargets() {
    return skillInfo.Target_infos;
  }
}


}
