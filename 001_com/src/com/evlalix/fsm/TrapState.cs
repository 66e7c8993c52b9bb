  /*
   * On entry, a sequence plays a TrapAction on the trap's targets, then deactivates the object's
   * GameObject, and then calls context.Callback. Exit stops the sequence, so leaving early skips
   * the later steps. OnExit expects OnEnter to have set seq.
   */
  using valvanor.anim;
  using System;
  
  namespace com.evlalix.fsm {
    public class TrapState : BattleState {
      private Sequence seq;
      
    	public TrapState() {
      }
      
      protected override void OnEnter(BattleObjContext context) {
        seq = new Sequence(true);
       
        TrapAction a = new TrapAction(this, context.trap.Target_infos);
        seq.Add(a.Play);
        // This runs only after the trap action's Play completes.
        seq.Add(()=>GetBattleObj().gameObject.SetActive(false));
        seq.Play(context.Callback);
      }

      protected override void OnExit(BattleObjContext context) {
        seq.Stop();
      }

      public override bool IsAtomic() {
        return false;
      }
    }
  }
