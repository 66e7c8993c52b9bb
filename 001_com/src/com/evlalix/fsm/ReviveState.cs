/*
 * A revive that shows a revive hit text above the body, revives the hero, and then runs the normal
 * attack entry.
 */
using UnityEngine;
using valvanor.anim;
using System;

namespace com.evlalix.fsm {
public class ReviveState : AttackState {
	public ReviveState() {
  }
  
  protected override void OnEnter(BattleObjContext context) {
    // revive
    BattleHero actor = GetBattleHero();
    BattleHitText text = new BattleHitText("{revive}5339");
    Vector3 hitPos = actor.GetBodyPosition();
    // The text is raised half a unit above the body bone position.
    hitPos.y += 0.5f;
    SingletonBehaviour<BattleEffectManager>.Inst.CreateHitText(hitPos, text).Play();
    // EPI_HC_0025 revives into a pooled skeleton that arrives through a callback. base.OnEnter
    // below runs right after the request, which may be before Revive.
    if (EPI_HC_0025.Is(actor.GetObjType())) {
      EPI_HC_0025.GetReviveSkel((HeroSkeleton skel) => {
        actor.Revive(skel);
      });
    } else {
      actor.Revive();
    }
    base.OnEnter(context);
  }
}
}
