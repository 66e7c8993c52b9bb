using System;

namespace valvanor.util
{
    /// <summary>
    /// A timer driven by its owner's Update(deltaTime): once Duration has passed since Begin, the
    /// callback runs; with Repeat it starts over, otherwise it stops.
    /// </summary>
    public class Timer
    {
        private Action callback;
        private float elapsed;
        private bool running;
        public float Duration;
        public bool Repeat;

        public Timer()
        {
        }

        public Timer(Action callback)
        {
            this.callback = callback;
        }

        public bool IsRunning()
        {
            return running;
        }

        public void Begin()
        {
            elapsed = 0;
            running = true;
        }

        public void Begin(float duration, Action callback)
        {
            this.Duration = duration;
            this.callback = callback;
            Begin();
        }

        public void Stop()
        {
            running = false;
        }

        /// <summary>
        /// Ends the running period at once, running the callback.
        /// </summary>
        public void Fastforward()
        {
            if (running)
            {
                Update(Duration - elapsed);
            }
        }

        public void Update(float deltaTime)
        {
            if (!running)
            {
                return;
            }
            elapsed += deltaTime;
            if (elapsed >= Duration)
            {
                if (Repeat)
                {
                    elapsed = 0;
                }
                else
                {
                    running = false;
                }
                if (callback != null)
                {
                    callback();
                }
            }
        }
    }
}
