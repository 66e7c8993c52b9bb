/*
 * Moves a camera between named targets, tweening x/y position and the field of view or
 * orthographic size together over one duration. Awake indexes targets by transform name. MoveTo
 * jumps by name, while Next and Previous cycle in array order. The moving flag and the caller's
 * callback are cleared or run when the FOV tween stops.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DaikonForge.Tween;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class CamTween : MonoBehaviour {
    public float duration = 1;
    public CamTweenData[] targets;
    public string enumType;

    public EasingType fovEasingType;
    public EasingType posEasingType;
    
	private static Vector2 ScrollPos = Vector2.zero;

	private Dictionary<string, CamTweenData> map;
	private CamTweenData current;
    private bool moving;
    private Camera cam;
    private TweenBase posTween;
    private TweenBase fovTween;

    void Awake() {
        map = new Dictionary<string, CamTweenData>();
        foreach (var e in targets) {
            // Names come from the target transforms, so a later duplicate name replaces an earlier
            // one.
            map[e.Name] = e;
        }
        cam = GetComponent<Camera>();
    }

    public void MoveTo(string name, Action callback = null) {
        // An unknown name makes the dictionary indexer throw KeyNotFoundException.
        CamTweenData data = map[name];
        Move(data, callback);
    }

    private void Move(CamTweenData data, Action callback = null) {
        // Running tweens are stopped before new ones start.
        if(posTween != null) posTween.Stop();
        if(fovTween != null) fovTween.Stop();
        
        current = data;
        // The camera keeps its own z, and only x and y follow the target.
        Vector3 pos = new Vector3(data.target.position.x, data.target.position.y, cam.transform.position.z);
        posTween = cam.transform.TweenMoveTo(pos)
            .SetEasing(TweenEasingFunctions.GetFunction(posEasingType))
            .SetDuration(duration);
        posTween.Play();

        // The tweened property follows the projection: orthographicSize for orthographic cameras,
        // fieldOfView otherwise.
        fovTween = cam.TweenProperty<float>(cam.orthographic ? "orthographicSize" : "fieldOfView")
            .SetEndValue(data.fov)
            .SetDuration(duration)
            .SetEasing(TweenEasingFunctions.GetFunction(fovEasingType))
            .OnStopped((t) => {
                fovTween = null;
                posTween = null;
                moving = false;
                ActionEx.Call(callback);
            });
        moving = true;
        fovTween.Play();
    }

    public bool IsMoving() {
        return moving;
    }

    public void Next() {
        // Wraps around: with 3 targets, index 2 goes to 0. Previous from 0 gives (0+3-1)%3 = 2.
        int index = (GetIndex() + 1) % targets.Length;
        Move(targets[index]);
    }

    public void Previous() {
        int index = (GetIndex() + targets.Length - 1) % targets.Length;
        Move(targets[index]);
    }

    /// <summary>
    /// Returns 0 when no target matches, so Next before any move goes to index 1.
    /// </summary>
    int GetIndex() {
        for(int i=0; i<targets.Length; i++) {
            if(targets[i] == current) {
                return i;
            }
        }
        return 0;
    }

    public string GetCurrent() {
        return current == null ? string.Empty : current.Name;
    }    
}

[Serializable]
public class CamTweenData {
	public Transform target;
    public float fov = 60;
    public Vector3 camPos = new Vector3(0, 0, -500);

    /// <summary>
    /// MemberwiseClone is shallow, so the clone shares the same target Transform.
    /// </summary>
    public object Clone() {
        var clone = (CamTweenData)MemberwiseClone();
        return clone;
    }
    public string Name {
        get {
            return target == null ? string.Empty : target.name;
        }
    }
}
