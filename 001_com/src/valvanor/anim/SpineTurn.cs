/*
 * Wraps a Spine SkeletonAnimation as a SeqTurn. Play sets the animation name and subscribes OnEnd
 * to the state's Event, so the first Spine event raised afterwards detaches the handler and runs
 * the callback. Stop halts clips, detaches the handler and drops the callback, so no later event
 * can run it.
 */
using System;
using UnityEngine;

namespace valvanor.anim
{
    /// <summary>
    /// Spine Track #0 
    /// </summary>
    public class SpineTurn : SeqTurn
    {
        private SkeletonAnimation anim;
        private string animName;
        private Action callback;

        public SpineTurn(SkeletonAnimation anim, string animName)
        {
            this.anim = anim;
            this.animName = animName;
        }
        public void Play(Action callback)
        {
            this.callback = callback;
            anim.AnimationName = animName;
            anim.state.Event += OnEnd;
        }
        public void Skip()
        {
            anim.Skip();
        }
        public void Stop()
        {
            anim.StopClips();
            anim.state.Event -= OnEnd;
            callback = null;
        }
        private void OnEnd(Spine.AnimationState state, int trackIndex, Spine.Event e)
        {
            state.Event -= OnEnd;
            callback.Call();
        }
        public override string ToString()
        {
            return "SpineAnim "+anim.name;
        }
    }
}
