using System;
using System.Collections;
using System.Collections.Generic;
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
    /// The clip's name, the clip added to the animation first when it is not there (a clip field
    /// set apart from the animation's own list).
    /// </summary>
    private static string ClipName(Animation anim, AnimationClip clip)
    {
        if (clip == null)
        {
            return null;
        }
        if (anim != null && anim[clip.name] == null)
        {
            anim.AddClip(clip, clip.name);
        }
        return clip.name;
    }

    public static bool Play(this Animation anim, AnimationClip clip)
    {
        string clipName = ClipName(anim, clip);
        return clipName != null && anim.Play(clipName);
    }

    public static void Rewind(this Animation anim, AnimationClip clip)
    {
        string clipName = ClipName(anim, clip);
        if (clipName != null)
        {
            anim.Rewind(clipName);
        }
    }

    public static void PlayEx(this Animation anim, AnimationClip clip, Action<string> callback = null)
    {
        PlayEx(anim, ClipName(anim, clip), callback);
    }

    /// <summary>
    /// Puts the object in the clip's pose at the time (seconds from the clip's start), without playing it.
    /// </summary>
    public static void Sample(this Animation anim, AnimationClip clip, float time)
    {
        string clipName = ClipName(anim, clip);
        if (clipName == null)
        {
            return;
        }
        AnimationState state = anim[clipName];
        bool enabled = state.enabled;
        state.enabled = true;
        state.time = time;
        anim.Sample();
        state.enabled = enabled;
    }

    /// <summary>
    /// The clip's event that calls the named function; null when it has none.
    /// </summary>
    public static AnimationEvent GetEvent(this AnimationClip clip, string functionName)
    {
        return Array.Find(clip.events, e => e.functionName == functionName);
    }

    /// <summary>
    /// Plays the default clip.
    /// </summary>
    public static void PlayEx(this Animation anim, Action<string> callback = null)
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
    /// <summary>
    /// Plays the clip in real time, so that it runs while the game is paused (Time.timeScale 0),
    /// and calls back when it ends; a missing clip calls back at once.
    /// </summary>
    public static void PlayIgnoreScale(this Animation anim, string clipName, Action callback = null)
    {
        if (anim == null || !anim.Play(clipName))
        {
            callback.Call();
            return;
        }
        AnimationState state = anim[clipName];
        state.time = 0;
        TurnRunner.Get().StartCoroutine(StepUnscaled(anim, state, callback));
    }

    public static void PlayIgnoreScale(this Animation anim, AnimationClip clip, Action callback = null)
    {
        PlayIgnoreScale(anim, ClipName(anim, clip), callback);
    }

    /// <summary>
    /// Puts the clip at its end pose at once, without playing it.
    /// </summary>
    public static void Fastforward(this Animation anim, string clipName)
    {
        if (!anim.Play(clipName))
        {
            return;
        }
        anim[clipName].normalizedTime = 1;
        anim.Sample();
    }

    /// <summary>
    /// Jumps every clip that is playing to its end.
    /// </summary>
    public static void Skip(this Animation anim)
    {
        foreach (AnimationState state in anim)
        {
            if (anim.IsPlaying(state.name))
            {
                state.normalizedTime = 1;
            }
        }
        anim.Sample();
    }

    static readonly Dictionary<Animation, Action<string>> callbacks = new Dictionary<Animation, Action<string>>();

    /// <summary>
    /// Calls back, with the clip's name, when the clip played next on this animation ends.
    /// A later call replaces the callback; null removes it.
    /// </summary>
    public static void SetCallback(this Animation anim, Action<string> callback)
    {
        bool waiting = callbacks.ContainsKey(anim);
        if (callback == null)
        {
            callbacks.Remove(anim);
            return;
        }
        callbacks[anim] = callback;
        if (!waiting)
        {
            TurnRunner.Get().StartCoroutine(WaitClipEnd(anim));
        }
    }

    private static IEnumerator WaitClipEnd(Animation anim)
    {
        string clipName = null;
        while (anim != null && callbacks.ContainsKey(anim) && clipName == null)
        {
            foreach (AnimationState state in anim)
            {
                if (anim.IsPlaying(state.name))
                {
                    clipName = state.name;
                }
            }
            if (clipName == null)
            {
                yield return null;
            }
        }
        while (anim != null && anim.IsPlaying(clipName))
        {
            yield return null;
        }
        Action<string> callback;
        if (anim != null && callbacks.TryGetValue(anim, out callback))
        {
            callbacks.Remove(anim);
            callback(clipName);
        }
    }

    private static IEnumerator StepUnscaled(Animation anim, AnimationState state, Action callback)
    {
        float speed = state.speed;
        state.speed = 0;
        while (anim != null && anim.IsPlaying(state.name))
        {
            yield return null;
            state.time += Time.unscaledDeltaTime * speed;
            anim.Sample();
        }
        state.speed = speed;
        callback.Call();
    }
}
