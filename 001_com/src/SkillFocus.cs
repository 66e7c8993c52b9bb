/*
 * Moves a camera and its parent to focus on a point during skill playback and then back to the
 * starting spot, tweening position and field of view. Start records the camera's world position as
 * the home position used by ResetFocus. SetFocused and ResetFocus both go through BeginTween,
 * which first stops any running tweens, so a new focus replaces an unfinished one. They also
 * change the global skill speed, setting the configured skill speed on focus and restoring 1 on
 * reset. The parent has its own separate tween, driven by SetParentFocused.
 */
using System;
using valvanor.anim;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class SkillFocus : MonoBehaviour
{
    Vector3 srcPosition;
    private DaikonForge.Tween.Tween<float> tweenFov;
    private DaikonForge.Tween.Tween<Vector3> tweenPos;
    private DaikonForge.Tween.Tween<Vector3> parentTweenPos;
    Camera cam;
    // Use this for initialization
    void Start()
    {
        cam = GetComponent<Camera>();
        // The parent is zeroed before srcPosition is read, so the home position is measured with
        // the parent at its origin.
        cam.transform.parent.localPosition = Vector3.zero;
        srcPosition = transform.position;
    }

    public void SetFocused(Vector3 pos, float fov, float duration, Action callback)
    {
        Vector3 v = pos;
        // The target is raised by the configured Y offset, and its depth is held at the camera's
        // starting z so that only x and y move toward the point.
        v.y += BattleSceneConfig.Instance.skillFocusDeltaY;
        v.z = srcPosition.z;
        BeginTween(v, fov, duration, callback);
        GameTime.SetSkillSpeed(BattleSceneConfig.Instance.skillPlaySpeed);
    }
    /// <summary>
    /// parent 카메라 원위치
    /// </summary>
    /// <param name="callback"></param>
    public void ResetParentFocused(Action callback)
    {
        SetParentFocused(Vector3.zero , BattleSceneConfig.Inst.skillFocusDuration, callback);
    }
    public void SetParentFocused(Vector3 pos, float duration, Action callback = null)
    {
        if (parentTweenPos != null)
        {
            parentTweenPos.Stop();
            parentTweenPos = null;
        }
        Vector3 v = pos;
        // Depth is forced to 0 so the parent only moves in x and y; the callback is passed to Call
        // even when null.
        v.z = 0;
        parentTweenPos = transform.parent.TweenPosition(true);
        parentTweenPos.SetEndValue(v).SetDuration(duration)
            .SetEasing(DaikonForge.Tween.TweenEasingFunctions.GetFunction(BattleSceneConfig.Instance.skillFocusEaseType))
            .OnStopped((t) => callback.Call())
            ;
        parentTweenPos.Play();
    }
       
    public void ResetFocus(Action callback)
    {
        BeginTween(srcPosition, BattleSceneConfig.Instance.skillMaxFocusFov, BattleSceneConfig.Instance.skillFocusDuration, callback);
        GameTime.SetSkillSpeed(1f);
    }
    //카메라 Focused
    void BeginTween(Vector3 pos, float fov, float duration, Action callback)
    {
        ResetTween();
        // While the director is active, no FOV tween is created and the position tween is not
        // bound to the transform here; it still runs for the duration and fires the callback.
        if (BattleEffectManager.Inst.director.IsActive())
        {
            // NOTE 스킬 재생중은 Transform을 직접 무브
            tweenPos = new DaikonForge.Tween.Tween<Vector3>();
        }
        else
        {
            tweenPos = transform.TweenPosition();
            tweenFov = new DaikonForge.Tween.Tween<float>()
                .SetStartValue(cam.fieldOfView)
                .SetEndValue(fov)
                .SetDuration(duration)
                .OnExecute((f) =>
                {
                    cam.fieldOfView = f;
                })
                .SetEasing(DaikonForge.Tween.TweenEasingFunctions.GetFunction(BattleSceneConfig.Instance.skillFocusEaseType))
            ;
            tweenFov.Play();
        }
        tweenPos.SetEndValue(pos).SetDuration(duration)
            .SetEasing(DaikonForge.Tween.TweenEasingFunctions.GetFunction(BattleSceneConfig.Instance.skillFocusEaseType));
        // The callback is attached only to the position tween, so it fires when movement ends, and
        // in the non-director branch the FOV tween may still be running then.
        if (callback != null)
        {
            tweenPos.OnStopped((t) =>
            {
                callback();
            });
        }
        tweenPos.Play();
    }

    void ResetTween()
    {
        if (tweenPos != null)
        {
            tweenPos.Stop();
            tweenPos = null;
        }
        if (tweenFov != null)
        {
            tweenFov.Stop();
            tweenFov = null;
        }
    }
}
