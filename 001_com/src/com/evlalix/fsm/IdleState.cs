/*
 * Entering puts the object into idle and shows its skeleton's idle effect, passing the x scale as
 * facing. Exit does nothing.
 */
using UnityEngine;

namespace com.evlalix.fsm {
  public class IdleState : FreeState {
    public IdleState() {
    }

    protected override void OnEnter(BattleObjContext context) {
      BattleObj obj = GetBattleObj(); 
      obj.Idle();
      obj.GetSkeleton().ShowIdleEffect(obj.transform.localScale.x);
    }
    
    protected override void OnExit(BattleObjContext context) {
    }
  }
}
