/*
 * A HitAction for a trap, built with the state's own id and "NORMAL_ATTACK". It hits a given
 * target list and replaces the hit-event hook with an empty one.
 */
using UnityEngine;
using System.Collections.Generic;
using TTypes;

namespace com.evlalix.fsm {

public class TrapAction : HitAction {
  // fixed spine id regardless of friend or enemy
  private List<MsgBattleTargetInfo> targets;

  internal TrapAction(BattleState state, List<MsgBattleTargetInfo> targets) : base(state, state.Id, "NORMAL_ATTACK") {
    this.targets = targets;
  }

  protected override void OnHitEvent() {
  }

  /// <summary>
  /// Returns the list passed to the constructor, not one read from skill info.
  /// </summary>
  protected override List<MsgBattleTargetInfo> GetTargets() {
    return targets;
  }
}

}
