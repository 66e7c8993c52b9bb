using System;

namespace valvanor.anim
{
    /// <summary>
    /// One step of a Sequence: it plays and calls back when it has ended; Skip brings it to its
    /// end at once, Stop ends it without a call back.
    /// </summary>
    public interface SeqTurn
    {
        void Play(Action callback = null);
        void Skip();
        void Stop();
    }
}
