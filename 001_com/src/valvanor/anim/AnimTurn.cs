using System;
using UnityEngine;

namespace valvanor.anim
{
    /// <summary>
    /// A step that plays a clip of a (legacy) Animation and ends with the clip.
    /// </summary>
    public class AnimTurn : SeqTurn
    {
        private readonly Animation anim;
        private readonly string clipName;
        private Action callback;

        public AnimTurn(Animation anim, string clipName)
        {
            this.anim = anim;
            this.clipName = clipName;
        }

        public void Play(Action callback)
        {
            this.callback = callback;
            anim.PlayEx(clipName, s => End());
        }

        private void End()
        {
            Action c = callback;
            callback = null;
            c.Call();
        }

        /// <summary>
        /// Puts the clip at its end.
        /// </summary>
        public void Skip()
        {
            AnimationState state = anim[clipName];
            if (state != null)
            {
                state.time = state.length;
                anim.Sample();
            }
            anim.Stop(clipName);
            End();
        }

        public void Stop()
        {
            callback = null;
            anim.Stop(clipName);
        }

        public override string ToString()
        {
            return "Anim " + clipName;
        }
    }
}
