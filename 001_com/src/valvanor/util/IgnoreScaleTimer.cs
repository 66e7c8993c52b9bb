/*
 * Runs a callback after a set span of real time, or every span when repeating, by a coroutine that
 * sums unscaled frame times; SetTimerData must come before Begin, and Stop or a new Begin drops
 * the running count.
 */
using System;
using System.Collections;
using UnityEngine;

namespace valvanor.util
{
    /// <summary>
    /// A timer component counting real time, so it runs on while the game is paused by a zero time
    /// scale.
    /// </summary>
    public class IgnoreScaleTimer : MonoBehaviour
    {
        private Action callback;
        private float seconds;
        private bool repeat;

        public void SetTimerData(float seconds, Action callback, bool repeat = false)
        {
            this.seconds = seconds;
            this.callback = callback;
            this.repeat = repeat;
        }

        public void Begin()
        {
            StopAllCoroutines();
            StartCoroutine(Run());
        }

        public void Stop()
        {
            StopAllCoroutines();
        }

        private IEnumerator Run()
        {
            do
            {
                // The count starts from zero each period, so time beyond the span is not carried
                // over: with 1 second and 0.3-second frames, each period takes four frames (1.2
                // s).
                float elapsed = 0;
                while (elapsed < seconds)
                {
                    yield return null;
                    elapsed += Time.unscaledDeltaTime;
                }
                if (callback != null)
                {
                    callback();
                }
            } while (repeat);
        }
    }
}
