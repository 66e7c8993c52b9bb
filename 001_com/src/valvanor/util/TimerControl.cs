using System;
using System.Collections;
using UnityEngine;

namespace valvanor.util
{
    /// <summary>
    /// A timer component on a GameObject: after Begin it waits the set seconds of game time, then
    /// runs its callback once, or every period when repeating. It ends with its object.
    /// </summary>
    public class TimerControl : MonoBehaviour
    {
        private Action callback;
        private float seconds;
        private bool repeat;

        public static TimerControl CreateTimer(GameObject o, Action callback, float seconds, bool repeat = false)
        {
            TimerControl t = o.AddComponent<TimerControl>();
            t.Set(seconds, callback, repeat);
            return t;
        }

        public void Set(float seconds, Action callback)
        {
            this.seconds = seconds;
            this.callback = callback;
        }

        public void Set(float seconds, Action callback, bool repeat)
        {
            Set(seconds, callback);
            this.repeat = repeat;
        }

        /// <summary>
        /// Starts the count anew; a count already running is dropped.
        /// </summary>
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
                yield return new WaitForSeconds(seconds);
                if (callback != null)
                {
                    callback();
                }
            } while (repeat);
        }
    }
}
