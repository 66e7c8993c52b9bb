/*
 * Waits some seconds on a coroutine that TurnRunner runs, then calls the continuation given to
 * Play. Skip halts the wait and calls the continuation at once. Stop halts it and drops the
 * continuation, so nothing is called back.
 */
using System;
using System.Collections;
using UnityEngine;

namespace valvanor.anim
{
    /// <summary>
    /// A step that waits some seconds, of game time (scaled) or of real time.
    /// </summary>
    public class DelayTurn : SeqTurn
    {
        private readonly float seconds;
        private readonly bool scaledTime;
        private Action callback;
        private Coroutine coroutine;

        public DelayTurn(float seconds) : this(seconds, true)
        {
        }

        public DelayTurn(float seconds, bool scaledTime)
        {
            this.seconds = seconds;
            this.scaledTime = scaledTime;
        }

        public void Play(Action callback)
        {
            this.callback = callback;
            coroutine = TurnRunner.Get().StartCoroutine(Wait());
        }

        private IEnumerator Wait()
        {
            float elapsed = 0;
            while (elapsed < seconds)
            {
                yield return null;
                // Time is added after each yield. A wait of 0.5 s at 60 frames per second ends on
                // the frame where the sum first reaches 0.5, about 30 frames on.
                elapsed += scaledTime ? Time.deltaTime : Time.unscaledDeltaTime;
            }
            coroutine = null;
            End();
        }

        private void End()
        {
            // The continuation is cleared before it is called, so End calls each one at most once.
            Action c = callback;
            callback = null;
            c.Call();
        }

        public void Skip()
        {
            Halt();
            End();
        }

        public void Stop()
        {
            Halt();
            callback = null;
        }

        private void Halt()
        {
            // Exists is checked first so that halting does not make a new TurnRunner when there is
            // none.
            if (coroutine != null && TurnRunner.Exists())
            {
                TurnRunner.Get().StopCoroutine(coroutine);
            }
            coroutine = null;
        }
    }
}
