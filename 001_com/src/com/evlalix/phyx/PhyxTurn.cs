using System;
using valvanor.anim;

namespace com.evlalix.phyx
{
    /// <summary>
    /// A step that launches a body and ends when it reaches its target; Skip lands it there at once.
    /// </summary>
    public class PhyxTurn : SeqTurn
    {
        private readonly PhyxObj phyx;

        public PhyxTurn(PhyxObj phyx)
        {
            this.phyx = phyx;
        }

        public void Play(Action callback = null)
        {
            phyx.Launch(callback);
        }

        public void Skip()
        {
            phyx.Land();
        }

        public void Stop()
        {
            phyx.Halt();
        }

        public override string ToString()
        {
            return "Phyx " + phyx.name;
        }
    }
}
