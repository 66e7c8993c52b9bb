  
  /*
   * Plays context.clip with false as the second argument and hands it context.Callback. Exit stops
   * the clip. The state reports itself non-atomic.
   */
  namespace com.evlalix.fsm
  {
    public class PlayClipState : BattleState {
    	public PlayClipState() {
      }
      
      protected override void OnEnter(BattleObjContext context) {
        GetBattleObj().PlayClip(context.clip, false, context.Callback);
      }

      protected override void OnExit(BattleObjContext context) {
        GetBattleObj().StopClip();
      }

      public override bool IsAtomic() {
        return false;
      }
    }
}
