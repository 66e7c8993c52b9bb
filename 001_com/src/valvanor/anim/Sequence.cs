using System;
using System.Collections.Generic;

namespace valvanor.anim
{
    /// <summary>
    /// Steps played one after another: Add puts a step after the others, AddConcurrent puts it
    /// beside the last step, so the two play together and the sequence goes on when both have
    /// ended. A step is a SeqTurn (another Sequence too), an action, an action given the
    /// continuation to call, or a delay. Delays count game time (scaled by Time.timeScale) when the
    /// sequence is made with scaledTime, real time otherwise.
    /// </summary>
    public class Sequence : SeqTurn
    {
        /// <summary>
        /// A step given the continuation to call when it has ended.
        /// </summary>
        public delegate void Act(Action callback);

        private readonly List<List<SeqTurn>> steps = new List<List<SeqTurn>>();
        private readonly bool scaledTime;
        private int index;
        private int pending;
        private int run;
        private bool playing;
        private bool skipping;
        private bool waitForAll = true;
        private Action callback;
        private List<SeqTurn> current = new List<SeqTurn>();

        public Sequence() : this(true)
        {
        }

        public Sequence(bool scaledTime)
        {
            this.scaledTime = scaledTime;
        }

        public Sequence Add(SeqTurn turn)
        {
            steps.Add(new List<SeqTurn> { turn });
            return this;
        }

        public Sequence Add(Action action)
        {
            return Add(new ActionTurn(action));
        }

        public Sequence Add(Act action)
        {
            return Add(new CallbackTurn(action));
        }

        public Sequence AddConcurrent(SeqTurn turn)
        {
            if (steps.Count == 0)
            {
                return Add(turn);
            }
            steps[steps.Count - 1].Add(turn);
            return this;
        }

        public Sequence AddConcurrent(Action action)
        {
            return AddConcurrent(new ActionTurn(action));
        }

        public Sequence AddConcurrent(Act action)
        {
            return AddConcurrent(new CallbackTurn(action));
        }

        /// <summary>
        /// A step that waits the seconds.
        /// </summary>
        public Sequence Delay(float seconds)
        {
            return Add(new DelayTurn(seconds, scaledTime));
        }

        /// <summary>
        /// Whether steps played together all have to end before the sequence goes on (the
        /// default), or the first one to end is enough.
        /// </summary>
        public void WaitForAll(bool all)
        {
            waitForAll = all;
        }

        /// <summary>
        /// A mark that Skip does not pass: the steps after it play in full.
        /// </summary>
        public Sequence AddNoSkip()
        {
            return Add(new NoSkipMark());
        }

        public bool IsEmpty()
        {
            return steps.Count == 0;
        }

        public bool IsPlaying()
        {
            return playing;
        }

        public void Play()
        {
            Play(null);
        }

        /// <summary>
        /// Plays the steps from the first; the callback runs when the last has ended.
        /// </summary>
        public void Play(Action callback)
        {
            StopCurrent();
            this.callback = callback;
            run++;
            index = -1;
            playing = true;
            skipping = false;
            PlayNext(run);
        }

        /// <summary>
        /// Brings every remaining step to its end at once.
        /// </summary>
        public void Skip()
        {
            if (!playing)
            {
                return;
            }
            skipping = true;
            foreach (SeqTurn t in current.ToArray())
            {
                t.Skip();
            }
        }

        /// <summary>
        /// Ends the step playing now and goes on with the next one.
        /// </summary>
        public void Next()
        {
            if (!playing)
            {
                return;
            }
            StopCurrent();
            PlayNext(run);
        }

        /// <summary>
        /// Ends the sequence where it is; its callback does not run.
        /// </summary>
        public void Stop()
        {
            StopCurrent();
            run++;
            playing = false;
            callback = null;
        }

        /// <summary>
        /// Stops and removes every step.
        /// </summary>
        public void ClearSequence()
        {
            Stop();
            steps.Clear();
        }

        private void StopCurrent()
        {
            List<SeqTurn> turns = current;
            current = new List<SeqTurn>();
            foreach (SeqTurn t in turns)
            {
                t.Stop();
            }
        }

        private void PlayNext(int r)
        {
            if (r != run)
            {
                return;
            }
            index++;
            if (index >= steps.Count)
            {
                playing = false;
                current = new List<SeqTurn>();
                Action c = callback;
                callback = null;
                c.Call();
                return;
            }
            List<SeqTurn> turns = new List<SeqTurn>(steps[index]);
            if (turns.Count == 1 && turns[0] is NoSkipMark)
            {
                skipping = false;
            }
            current = turns;
            pending = waitForAll ? turns.Count : Math.Min(1, turns.Count);
            foreach (SeqTurn t in turns)
            {
                bool done = false;
                t.Play(() =>
                {
                    if (done || r != run)
                    {
                        return;
                    }
                    done = true;
                    if (--pending == 0 && r == run)
                    {
                        PlayNext(r);
                    }
                });
                if (r != run)
                {
                    return;
                }
                if (skipping && !done)
                {
                    t.Skip();
                }
            }
        }

        public override string ToString()
        {
            return "Sequence(" + steps.Count + ")";
        }

        private class NoSkipMark : ActionTurn
        {
            public NoSkipMark() : base(null)
            {
            }
        }
    }
}
