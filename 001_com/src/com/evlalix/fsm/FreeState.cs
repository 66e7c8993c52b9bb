/*
 * Base for battle states that report themselves as non-atomic.
 */
using LitJson;

namespace com.evlalix.fsm
{
    public abstract class FreeState : BattleState
    {
        override public bool IsAtomic()
        {
            return false;
        }
    }
}
