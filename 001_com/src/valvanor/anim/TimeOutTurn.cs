using System;

namespace valvanor.anim
{
    /// <summary>
    /// A step that waits the seconds (game time), then runs the action and ends; Skip runs it at once.
    /// </summary>
    public class TimeOutTurn : Sequence
    {
        public TimeOutTurn(Action action, float seconds)
        {
            Delay(seconds);
            Add(action);
        }
    }
}
