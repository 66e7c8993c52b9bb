/*
 * Checks the camera tween by building a camera with linear easing, a one-second duration and named
 * targets, then stepping engine frames and reading the camera's position, field of view, current
 * target name and completion callback. MakeCamera and Target build the scene pieces each test
 * needs, after EngineLoop.Reset.
 */
using System;
using UnityEngine;
using DaikonForge.Tween;
using Xunit;

[Collection("UnityEngine")]
public class CamTweenTests
{
    static CamTween MakeCamera(params CamTweenData[] targets)
    {
        var go = new GameObject("cam");
        // The object stays inactive while the camera and tween are added and configured, so their
        // Awake runs only after the object is activated with the fields already set.
        go.SetActive(false);
        go.AddComponent<Camera>();
        CamTween camTween = go.AddComponent<CamTween>();
        camTween.duration = 1f;
        camTween.posEasingType = EasingType.Linear;
        camTween.fovEasingType = EasingType.Linear;
        camTween.targets = targets;
        // The camera starts at z -500 while targets sit at z 7; the first test expects (300, 100,
        // -500) at the end, so only x and y follow the target.
        go.transform.position = new Vector3(0, 0, -500);
        go.SetActive(true);
        return camTween;
    }

    static CamTweenData Target(string name, float x, float y, float fov)
    {
        var t = new GameObject(name).transform;
        t.position = new Vector3(x, y, 7);
        return new CamTweenData { target = t, fov = fov };
    }

    [Fact]
    public void TheCameraGlidesToTheNamedTargetOverItsDurationThenCallsBack()
    {
        EngineLoop.Reset();
        CamTween camTween = MakeCamera(Target("left", -300, 0, 60), Target("right", 300, 100, 30));
        Camera cam = camTween.GetComponent<Camera>();
        int called = 0;

        camTween.MoveTo("right", () => called++);
        // Partway through the linear glide, x has moved from 0 toward 300 and field of view from
        // 60 toward 30, so the asserts expect x in 100–200 and fov in 40–50, with the callback not
        // yet run.
        EngineLoop.RunFrames(15);

        Assert.True(camTween.IsMoving());
        Assert.InRange(cam.transform.position.x, 100f, 200f);
        Assert.InRange(cam.fieldOfView, 40f, 50f);
        Assert.Equal(0, called);

        // After 35 frames in all, the one-second glide is over: the camera sits exactly on the
        // target's x and y, and the callback has run exactly once.
        EngineLoop.RunFrames(20);

        Assert.False(camTween.IsMoving());
        Assert.Equal(new Vector3(300, 100, -500), cam.transform.position);
        Assert.Equal(30f, cam.fieldOfView);
        Assert.Equal(1, called);
        Assert.Equal("right", camTween.GetCurrent());
    }

    [Fact]
    public void PreviousFromTheFirstTargetWrapsToTheLast()
    {
        EngineLoop.Reset();
        CamTween camTween = MakeCamera(Target("a", 0, 0, 60), Target("b", 10, 0, 60), Target("c", 20, 0, 60));

        // Taken from the first target, Previous wraps to "c", the last of three, and 40 frames
        // bring the camera to its x of 20.
        camTween.Previous();
        EngineLoop.RunFrames(40);

        Assert.Equal("c", camTween.GetCurrent());
        Assert.Equal(20f, camTween.transform.position.x);
    }
}
