/*
 * Plays a PhyxTurn over a Linear body aimed at a collider of radius 10, 100 units away. It checks
 * that the turn ends once, between frames 25 and 30, inside the collider. It also checks that Skip
 * ends the turn at once, exactly on the target.
 */
using com.evlalix.phyx;
using UnityEngine;
using Xunit;

[Collection("UnityEngine")]
public class PhyxTurnTests
{
    [Fact]
    public void AFlyingEffectEndsWhenItReachesItsTargetsColliderOrLandsThereWhenSkipped()
    {
        EngineLoop.Reset();
        GameObject target = new GameObject("target");
        target.transform.position = new Vector3(100, 0, 0);
        target.AddComponent<CircleCollider2D>().radius = 10;
        Linear body = new GameObject("arrow").AddComponent<Linear>();
        body.speed = 100;
        body.SetTarget(target.GetComponent<CircleCollider2D>(), 0);
        int ended = 0;
        var turn = new PhyxTurn(body);

        turn.Play(() => ended++);
        EngineLoop.RunFrames(24);
        Assert.Equal(0, ended);
        EngineLoop.RunFrames(6);
        Assert.Equal(1, ended);
        Assert.InRange(body.transform.position.x, 90f, 100f);

        body.transform.position = Vector3.zero;
        turn.Play(() => ended++);
        EngineLoop.RunFrames(2);
        turn.Skip();
        Assert.Equal(2, ended);
        Assert.Equal(new Vector3(100, 0, 0), body.transform.position);
        // Thirty more frames show that the skipped play never calls back a second time.
        EngineLoop.RunFrames(30);
        Assert.Equal(2, ended);
    }
}
