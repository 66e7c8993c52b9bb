/*
 * Plays a half-second TweenTurn that moves a transform's position, stepping the engine loop frame
 * by frame. The end callback must not fire after the first ten frames, must fire once after
 * twenty, and the transform must then rest at the end value. After Rewind, Skip must end a replay
 * at once and jump to the end position.
 */
using UnityEngine;
using valvanor.anim;
using Xunit;

[Collection("UnityEngine")]
public class TweenTurnTests
{
    [Fact]
    public void ATweenTurnEndsWhenItsTweenEndsOrAtOnceWhenSkipped()
    {
        EngineLoop.Reset();
        Transform ship = new GameObject("ship").transform;
        int ended = 0;
        var turn = new TweenTurn(ship.TweenPosition(true).SetStartValue(Vector3.zero).SetEndValue(new Vector3(90, 0, 0)).SetDuration(0.5f));

        turn.Play(() => ended++);
        EngineLoop.RunFrames(10);
        Assert.Equal(0, ended);
        EngineLoop.RunFrames(10);
        Assert.Equal(1, ended);
        Assert.Equal(new Vector3(90, 0, 0), ship.localPosition);

        turn.Rewind();
        Assert.Equal(Vector3.zero, ship.localPosition);
        turn.Play(() => ended++);
        EngineLoop.RunFrames(2);
        // Skip runs the end callback right away, only two frames into the replay.
        turn.Skip();
        Assert.Equal(2, ended);
        Assert.Equal(new Vector3(90, 0, 0), ship.localPosition);
    }
}
