/*
 * Sets the hero idle, then moves it to context.movePos after context.moveDelay and calls
 * context.Callback. Exit stops the move. The state reports itself atomic.
 */
using UnityEngine;
using valvanor.anim;
using System;

namespace com.evlalix.fsm
{
  public class MoveState : BattleState {
  	public MoveState() {
    }
    
    protected override void OnEnter(BattleObjContext context) {
      GetBattleHero().Idle();
      GetBattleHero().Move(context.movePos, context.moveDelay, context.Callback);
    }
    
    protected override void OnExit(BattleObjContext context) {
      GetBattleHero().Stop();
    }
 
    public override bool IsAtomic() {
      return true;
    }
  }
}
