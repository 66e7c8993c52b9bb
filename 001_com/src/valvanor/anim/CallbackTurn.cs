using System;

namespace valvanor.anim
{
    /// <summary>
    /// A step that runs an action given the continuation, and ends when the action calls it.
    /// </summary>
    public class CallbackTurn : SeqTurn
    {
        private readonly Action<Action> action;
        private Action callback;

        public CallbackTurn(Action<Action> action)
        {
            this.action = action;
        }

        public void Play(Action callback)
        {
            this.callback = callback;
            action(() =>
            {
                Action c = this.callback;
                this.callback = null;
                c.Call();
            });
        }

        public void Skip()
        {
        }

        public void Stop()
        {
            callback = null;
        }
    }
}
