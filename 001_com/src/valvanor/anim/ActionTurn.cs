using System;

namespace valvanor.anim
{
    /// <summary>
    /// A step that runs an action (which may be null) and ends at once.
    /// </summary>
    public class ActionTurn : SeqTurn
    {
        private readonly Action action;

        public ActionTurn(Action action)
        {
            this.action = action;
        }

        public void Play(Action callback)
        {
            action.Call();
            callback.Call();
        }

        public void Skip()
        {
        }

        public void Stop()
        {
        }
    }
}
