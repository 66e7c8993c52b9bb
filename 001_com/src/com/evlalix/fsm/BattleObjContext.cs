/*
 * Holds per-combatant data for the battle state machine: identity, party side, and the pending
 * turn, target, move, trap, clip and bonus values. Callback advances sm, which must be set first.
 */
using com.evlalix.fsm;
using UnityEngine;

namespace com.evlalix.fsm
{
  public class BattleObjContext
  {
    public string id { get; set; }
    public BattlePartyType partyType { get; set; }
    public BattleStateMachine sm { get; set; }

    public MsgBattleTurnInfo turn { get; set; }
    public MsgBattleTargetInfo attackedTarget { get; set; }
    public Vector3 movePos { get; set; }
    public float moveDelay { get; set; }
    public string duelOpponent { get; set; }
    public MsgBattleTrapInfo trap { get; set; }
    public string clip { get; set; }
    public MsgBattleSkillInfo bonus { get; set; }
    public string humanReadableId { get; set; }

    public void Callback()
    {
      sm.Next();
    }

    public bool IsAlive()
    {
      // No attacked target counts as alive; otherwise alive means Hp_remains above zero.
      return attackedTarget == null || attackedTarget.Hp_remains > 0;
    }

    public bool IsAttack()
    {
      return partyType == BattlePartyType.ATTACK;
    }

    public override string ToString()
    {
      // Falls back to id when no readable id is set.
      if(humanReadableId.IsNotEmpty())
      {
        return humanReadableId;
      }
      return id;
    }
  }
}
