/*
 * Plays a level-and-progress bar animation from an old level and fill to a target level and fill.
 * Begin stores a DevProgressData, resets the level label and bar to the old values, and enables
 * the component so Update runs. Each frame Update raises the bar by RealTime.deltaTime * speed.
 * While below destLevel it wraps the bar at 1 and steps the level up; once at destLevel it stops
 * at destProgress and calls Complete. Complete disables the component, plays the stat-up clip when
 * an Animation is set, then runs the stored callback and clears it.
 */
using UnityEngine;
using System;

public class DevProgressAnim:MonoBehaviour {
    public UILabel level;
    public UILabel per;
    public UIProgressBar progress;
    public Animation anim;
    public AnimationClip levelUpClip;
    public AnimationClip statUpClip;
    /// <summary>
    /// Fraction of the bar filled per second. With 0.5, a full bar takes 2 seconds, or 0.01 per
    /// frame at a 0.02 s frame time.
    /// </summary>
    public float speed = 0.5f;
    private float time;
    private int currentLevel;
    private DevProgressData data;
    private Action completeCallback;

    /// <summary>
    /// Only shows the starting fill. Level, data and callback stay unset until Begin.
    /// </summary>
    public void Init(DevProgressData data) {
        progress.value = data.oldProgress;
    }

    public void Begin(DevProgressData data, Action completeCallback) {
        this.data = data;
        currentLevel = data.oldLevel;
        level.SetLevel(currentLevel);
        progress.value = data.oldProgress;
        this.completeCallback = completeCallback;
        enabled = true;
    }

    void Update() {
        if(data == null)
            return;
        // Example: old level 3 at 0.4, target level 4 at 0.3. The bar fills from 0.4 to 1, then
        // resets to 0 with level 4, then fills to 0.3. Any overshoot past 1 is dropped when it
        // wraps.
        float p = progress.value + RealTime.deltaTime * speed;
        if(currentLevel < data.destLevel) {
            if(p >= 1f) {
                p = 0f;
                ++currentLevel;
                level.SetLevel(currentLevel);
                if(anim != null && levelUpClip != null) {
                    anim.Play(levelUpClip.name);
                }
            }
        }
        else if(p >= data.destProgress) {
            p = data.destProgress;
            Complete();
        }
        progress.value = p;
        // The cast truncates, so 0.999 shows as 99%.
        per.SetText("{0}%", (int)(progress.value * 100));
    }
    
    /// <summary>
    /// Jumps straight to the final level and fill but leaves the component enabled. The next Update
    /// then finds p &gt;= destProgress and runs Complete, so the callback still fires. Returns
    /// false when the animation is not running or has no data.
    /// </summary>
    public bool Skip() {
        if(enabled) {
            if(data == null) {
                Debug.LogError("Not initialized");
                return false;
            }
            currentLevel = data.destLevel;
            progress.value = data.destProgress;
            level.SetLevel(currentLevel);
            per.SetText("{0}%", (int)(progress.value * 100));
            return true;
        }
        return false;
    }

    void Complete() {
        enabled = false;
        if(anim != null) {
            anim.PlayEx(statUpClip.name, OnStatUpComplete);
        }
        else {
            OnStatUpComplete(null);
        }
    }

    /// <summary>
    /// The clip name argument is ignored. Clearing the callback after the call means a later
    /// Complete cannot run it again.
    /// </summary>
    void OnStatUpComplete(String clip) {
        completeCallback.Call();
        completeCallback = null;
    }
}

/// <summary>
/// Immutable start and target state for DevProgressAnim. The progress values are compared with the
/// bar value, so they share its scale.
/// </summary>
public class DevProgressData {
    public readonly int oldLevel;
    public readonly int destLevel;
    public readonly float oldProgress;
    public readonly float destProgress;
    
    public DevProgressData(int level, int destLevel, float progress, float destProgress) {
        this.oldLevel = level;
        this.destLevel = destLevel;
        this.oldProgress = progress;
        this.destProgress = destProgress;
    }
}
