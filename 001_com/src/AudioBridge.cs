using System.Collections.Generic;
using UnityEngine;
using valvanor.asset;

/// <summary>
/// The client's side of the sound player. This build has no sound device: the bridge keeps what
/// the code asks of it (which groups play, the sounds started) and makes no sound.
/// </summary>
public static class AudioBridge
{
    private static readonly Dictionary<string, bool> groupOn = new Dictionary<string, bool>();
    /// <summary>
    /// The sounds started, newest last, at most 100.
    /// </summary>
    public static readonly List<string> played = new List<string>();

    /// <summary>
    /// Starts a sound; in a group that is off it is dropped.
    /// </summary>
    public static void Play(string sound)
    {
        if (string.IsNullOrEmpty(sound))
        {
            return;
        }
        played.Add(sound);
        if (played.Count > 100)
        {
            played.RemoveAt(0);
        }
    }

    /// <summary>
    /// Sends a sound group an event: play, stop, or the on/off switches of music and effects.
    /// </summary>
    public static void Play(string audioEvent, string group)
    {
        switch (audioEvent)
        {
            case AudioEvent.Play:
            case AudioEvent.bgm_on:
            case AudioEvent.effect_on:
                groupOn[group] = true;
                break;
            case AudioEvent.Stop:
            case AudioEvent.bgm_off:
            case AudioEvent.effect_off:
                groupOn[group] = false;
                StopIn(group);
                break;
            default:
                if (IsOn(group))
                {
                    Play(audioEvent);
                }
                break;
        }
    }

    private static readonly Dictionary<string, string> current = new Dictionary<string, string>();

    /// <summary>
    /// Starts a sound in a group (the music replaces the music playing); nothing starts in a
    /// group that is off.
    /// </summary>
    public static void PlayIn(string sound, string group)
    {
        if (string.IsNullOrEmpty(sound) || !IsOn(group))
        {
            return;
        }
        current[group] = sound;
        Play(sound);
    }

    /// <summary>
    /// Stops what plays in the group; the group stays on.
    /// </summary>
    public static void StopIn(string group)
    {
        current.Remove(group);
    }

    /// <summary>
    /// The sound playing in the group, or null.
    /// </summary>
    public static string GetPlaying(string group)
    {
        string s;
        return current.TryGetValue(group, out s) ? s : null;
    }

    public static bool IsOn(string group)
    {
        bool on;
        return group == null || !groupOn.TryGetValue(group, out on) || on;
    }
}
