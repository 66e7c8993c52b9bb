using System;
using System.Collections;
using UnityEngine;
using valvanor.anim;

/// <summary>
/// Plays a clip of a (legacy) Animation with a callback, given the clip's name, when it ends.
/// </summary>
public static class AnimationEx
{
    /// <summary>
    /// Plays the clip from its start; a missing clip calls back at once.
    /// </summary>
    public static void PlayEx(this Animation anim, string clipName, Action<string> callback = null)
    {
        if (anim == null || !anim.Play(clipName))
        {
            callback.Call(clipName);
            return;
        }
        AnimationState state = anim[clipName];
        if (state != null)
        {
            state.time = 0;
        }
        if (callback != null)
        {
            TurnRunner.Get().StartCoroutine(WaitEnd(anim, clipName, callback));
        }
    }

    /// <summary>
    /// Plays the default clip.
    /// </summary>
    public static void PlayEx(this Animation anim, Action<string> callback)
    {
        string clipName = anim != null && anim.clip != null ? anim.clip.name : null;
        PlayEx(anim, clipName, callback);
    }

    /// <summary>
    /// Calls back once, the next time the animation stops playing.
    /// </summary>
    public static void AddOneShotCallback(this Animation anim, Action<Animation> callback)
    {
        TurnRunner.Get().StartCoroutine(WaitStop(anim, callback));
    }

    private static IEnumerator WaitStop(Animation anim, Action<Animation> callback)
    {
        while (anim != null && !anim.isPlaying)
        {
            yield return null;
        }
        while (anim != null && anim.isPlaying)
        {
            yield return null;
        }
        callback(anim);
    }

    private static IEnumerator WaitEnd(Animation anim, string clipName, Action<string> callback)
    {
        yield return null;
        while (anim != null && anim.IsPlaying(clipName))
        {
            yield return null;
        }
        callback(clipName);
    }
}
