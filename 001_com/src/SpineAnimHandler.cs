using System;
using System.Collections.Generic;
using Spine;

/// <summary>
/// Plays clips of a Spine figure on track 0 with callbacks: the end callback when the clip
/// has played through once, the complete callback when its track entry is done (replaced or
/// cleared). Named listeners receive the clip's events of that name.
/// </summary>
public class SpineAnimHandler
{
    public delegate void EventListener(Event e);

    private readonly Dictionary<string, EventListener> listeners = new Dictionary<string, EventListener>();
    private TrackEntry entry;
    private string curAnimName;
    private Action endCallback;
    private Action completeCallback;

    /// <summary>
    /// Plays the clip; false (and no callback) when the figure has no such clip.
    /// </summary>
    public bool Play(SkeletonAnimation skel, string clipName, bool loop, Action endCallback, Action completeCallback)
    {
        if (skel == null || skel.state == null || skel.Skeleton == null || skel.Skeleton.Data.FindAnimation(clipName) == null)
        {
            return false;
        }
        RemoveHandler();
        this.endCallback = endCallback;
        this.completeCallback = completeCallback;
        curAnimName = clipName;
        entry = skel.state.SetAnimation(0, clipName, loop);
        entry.Complete += OnComplete;
        entry.End += OnEnd;
        entry.Event += OnEvent;
        return true;
    }

    public string GetCurAnimName()
    {
        return curAnimName;
    }

    /// <summary>
    /// Unhooks from the clip playing, so it calls nothing back any more.
    /// </summary>
    public void RemoveHandler()
    {
        if (entry != null)
        {
            entry.Complete -= OnComplete;
            entry.End -= OnEnd;
            entry.Event -= OnEvent;
            entry = null;
        }
    }

    public void ClearCallback()
    {
        endCallback = null;
        completeCallback = null;
    }

    public void SetEventListener(string eventName, EventListener listener)
    {
        listeners[eventName] = listener;
    }

    public void RemoveEventListener(string eventName)
    {
        listeners.Remove(eventName);
    }

    public void ClearEventListeners()
    {
        listeners.Clear();
    }

    private void OnComplete(AnimationState state, int trackIndex, int loopCount)
    {
        Action c = endCallback;
        endCallback = null;
        c.Call();
    }

    private void OnEnd(AnimationState state, int trackIndex)
    {
        RemoveHandler();
        Action c = completeCallback;
        completeCallback = null;
        c.Call();
    }

    private void OnEvent(AnimationState state, int trackIndex, Event e)
    {
        EventListener l;
        if (e != null && e.Data != null && listeners.TryGetValue(e.Data.Name, out l) && l != null)
        {
            l(e);
        }
    }
}
