/*
 * Turn that plays a Spine skeleton's idle clip in a looping sequence, passing the callback on.
 * Skip and Stop go straight to the animation, and Dispose drops the reference.
 */
using UnityEngine;
using Spine;
using System;

public class SkelAnimTurn : valvanor.anim.SeqTurn
{
    private SkeletonAnimation anim;

    public SkelAnimTurn(SkeletonAnimation anim)
    {
        this.anim = anim;
    }

    public void Play(Action callback)
    {
        anim.PlayClip((string)AnimId.IDLE, true, callback);
    }
    public void Skip()
    {
        anim.Skip();
    }
    public void Stop()
    {
        anim.StopClips();
    }
    public void Dispose()
    {
        anim = null;
    }
}
