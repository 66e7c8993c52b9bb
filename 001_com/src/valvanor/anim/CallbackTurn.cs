using System;

namespace valvanor.anim
{
    /// <summary>
    /// A step that runs an action given the continuation, and ends when the action calls it.
    /// </summary>
    public class CallbackTurn : SeqTurn
    {
        private readonly Sequence.Act action;
        private Action callback;

        public CallbackTurn(Sequence.Act action)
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
