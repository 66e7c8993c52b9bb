/*
 * A non-atomic battle state that makes its battle hero play a win, passing null, on entry; exit
 * does nothing.
 */
namespace com.evlalix.fsm
{
    public class DuelWinState : FreeState
    {
        protected override void OnEnter(BattleObjContext context)
        {
            GetBattleHero().Win(null);
        }
        protected override void OnExit(BattleObjContext context)
        {
        }

        override public bool IsAtomic()
        {
            return false;
        }

    }
}
