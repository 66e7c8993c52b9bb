/*
 * Measures a hero's attack clip once, when the object is built: the event times and the body and
 * weapon bone positions at the start, hit and back_end frames. It then tweens transforms so that
 * the clip's own bone travel plus the tween lands on the target. MoveForward stores readyPos, and
 * MoveBackward(Transform) returns to it. MoveCenter fills severalPos, and MoveBackward(params)
 * empties it. Equality and hashing use heroType alone.
 */
using UnityEngine;
using Spine;
using Animation = Spine.Animation;
using Event = Spine.Event;
using System.Collections.Generic;
using DaikonForge.Tween;

namespace com.evlalix.fsm {
  public class SkelPos {
    // body, weapon offset
    public const EasingType MOVE_EASE_X = EasingType.Linear;
    public const EasingType MOVE_EASE_Y1 = EasingType.QuadEaseOut;
    public const EasingType MOVE_EASE_Y2 = EasingType.QuadEaseOut;
    /// <summary>
    /// The prehit event added below is placed this many seconds before hit.
    /// </summary>
    public const float PRE_HIT_TIME = 0.3f;
  
    public readonly string heroType;
    public readonly string clipName;
    private float bodyHeight;
    private Vector2 initialBodyPos;
    private EventTime ready;
    private EventTime fwStart;
    private EventTime fwEnd;
    private EventTime move;
    private EventTime hit;
    private Vector2 attackBodyPos;
    private Vector2 attackWeaponPos;
    private EventTime bwStart;
    private EventTime bwEnd;
    private Vector2 bwEndPos;
    private bool initialFlip;
    private SkeletonAnimation skel;
    private Vector3 readyPos;
    /// <summary>
    /// Filled by MoveCenter in the order of the transforms, then read and cleared by the params
    /// MoveBackward.
    /// </summary>
    private List<Vector3> severalPos = new List<Vector3>();

    /// <summary>
    /// If the clip is missing, only a warning is logged. clipName stays null and no events or
    /// positions are sampled.
    /// </summary>
    public SkelPos(string heroType, SkeletonAnimation skel, string clipName) {
      this.heroType = heroType;
      this.skel = skel;
      // Stored so MoveForward can tell whether the skeleton was flipped after the measurement.
      initialFlip = skel.skeleton.FlipX;
      if (skel.skeleton.Data.FindAnimation(clipName) != null) {
        this.clipName = clipName;
        SampleBonePosition(skel, clipName);
      } else {
        HeroSkeleton.log.Warn(skel, "Missing spine anim clip '{0}' for {1}", clipName, heroType);
      }
    }

    private void SampleBonePosition(SkeletonAnimation skel, string clipName) {
      Animation anim = skel.GetAnimation(clipName);

      ready = anim.GetEvent("ready");
      fwStart = anim.GetEvent("forward_start");
      fwEnd = anim.GetEvent("forward_end");
      move = anim.GetEvent("move");
      hit = anim.GetEvent("hit");
      bwStart = anim.GetEvent("back_start");
      bwEnd = anim.GetEvent("back_end");
      
      // The skeleton is posed at time 0, then at hit, then at back_end, and the bone positions are
      // read after each pose. StopClips then clears the sampled pose.
      skel.Sample(clipName, 0);
      initialBodyPos = skel.GetBonePosition(BoneId.BODY.ToString());
      skel.Sample(clipName, hit.time);
      attackBodyPos = skel.GetBonePosition(BoneId.BODY.ToString());
      attackWeaponPos = skel.GetBonePosition(BoneId.WEAPON.ToString());
      skel.Sample(clipName, bwEnd.time);
      bwEndPos = skel.GetBonePosition(BoneId.BODY.ToString());
      skel.StopClips();
      // A prehit is added only when hit is after time 0 and the clip has none. It is clamped at 0:
      // hit 0.8 gives prehit 0.5, and hit 0.2 gives 0.
      if (hit.time > 0) {
        float hitTime = Mathf.Max(0, hit.time-PRE_HIT_TIME);
        if (anim.GetEvent("prehit").e == null) {
          EventTime prehit = new EventTime();
          prehit.time = hitTime;
          prehit.e = new Event(new EventData("prehit"));
          anim.AddEvent(prehit);
        }
      }
    }

    /// <summary>
    /// Records the start position for MoveBackward, converts the target's approach point into
    /// trans.parent space, and tweens the rest of the way that the animation does not cover.
    /// </summary>
    public void MoveForward(BattleObj target, Transform trans) {
      readyPos = trans.localPosition;

      // target.GetApproachPosition() returns local to target.transform.parent
      Vector3 targetPos = target.GetApproachPosition();
      // replace target.transform.parent with trans.parent
      targetPos = TransformEx.TransformSpace(target.transform.parent, targetPos, trans.parent);
      // targetPos on trans.parent space

      float deltaX1 = attackBodyPos.x - initialBodyPos.x;
      // Example: body x 0 at start and 100 at hit, weapon x 150 at hit. Then deltaX1 is 100,
      // deltaX2 is 50 and forwardDelta is 150.
      float deltaX2 = attackWeaponPos.x - attackBodyPos.x;
      float forwardDelta = deltaX1 + deltaX2;
      // A flip since construction mirrors the sampled travel, so the signs are reversed.
      if (skel.skeleton.FlipX != initialFlip) {
        deltaX1 *= -1;  // minus because of bg flipX
        deltaX2 *= -1;  // minus because of bg flipX
        forwardDelta *= -1;
      }

      // Stops 60 units short of the target on the side the weapon reaches from. With target x 500
      // and deltaX2 50, x is 440.
      float x = targetPos.x + (deltaX2 > 0 ? -60 : 60);  // moves along Reverse spine's local +x axis
      float y = targetPos.y- skel.transform.localPosition.y;
      // Continuing the example, with trans at x 0 the tween ends at 440 − 150 = 290, and the
      // clip's 150 of travel brings the weapon to 440.
      MoveDelta(trans, x, y, GetForwardTime(), forwardDelta);
    }

    /// <summary>
    /// Zero when forward_start and forward_end share a time. IsApproachAttack reads that as its
    /// case.
    /// </summary>
    public float GetForwardTime() {
      return fwEnd.time-fwStart.time;
    }

    /// <summary>
    /// Returns to readyPos from MoveForward, minus the body travel that the back clip adds itself.
    /// </summary>
    public void MoveBackward(Transform trans) {
      float deltaX1 = bwEndPos.x - initialBodyPos.x;
      MoveDelta(trans, readyPos.x, readyPos.y, GetBackwardTime(), deltaX1);
    }

    public float GetBackwardTime() {
      return bwEnd.time - bwStart.time;
    }

    public void MoveCenter(BattleObj target, params Transform[] transforms) {
      // Needs at least one transform. The hero is found from the first transform's parents, and
      // the target is converted into the hero's space.
      BattleHero hero = transforms[0].GetComponentInParent<BattleHero>();
      // target.GetApproachPosition() returns local to target.transform.parent
      Vector3 targetPos = target.GetApproachPosition();
      // replace target.transform.parent with trans.parent
      targetPos = TransformEx.TransformSpace(target.transform.parent, targetPos, hero.transform);
      // targetPos on trans.parent space
      targetPos.x = skel.Skeleton.FlipX ? targetPos.x : -targetPos.x;
      for (int i = 0; i < transforms.Length; i++) {
        // Each start position is saved before its tween so the params MoveBackward can return that
        // transform there.
        severalPos.Add(transforms[i].localPosition);
        float duration = fwEnd.time - fwStart.time;
        MoveDelta(transforms[i], targetPos.x, targetPos.y, duration, 0);
      }
    }

    public void MoveBackward(params Transform[] transforms) {
      // Indexes transforms by the saved positions' order, so the caller must pass at least as many
      // transforms, in the same order as MoveCenter.
      for (int i = 0; i < severalPos.Count; i++) {
        float duration = bwEnd.time - bwStart.time;
        float deltaX1 = bwEndPos.x - initialBodyPos.x;
        MoveDelta(transforms[i], severalPos[i].x, severalPos[i].y, duration, deltaX1);
      }
      severalPos.Clear();
    }

    /// <summary>
    /// Places trans on the target at once, without a tween.
    /// </summary>
    public void SetCenter(BattleObj target, Transform trans) {
      // target.GetApproachPosition() returns local to target.transform.parent
      Vector3 targetPos = target.GetApproachPosition();
      // replace target.transform.parent with trans.parent
      targetPos = TransformEx.TransformSpace(target.transform.parent, targetPos, trans.parent);
      // targetPos on trans.parent space
      targetPos.x = skel.Skeleton.FlipX ? targetPos.x * -1 : targetPos.x;
      trans.localPosition = targetPos;
    }

    public float GetMoveHitDuration() {
      return hit.time - move.time;
    }

    /// <summary>
    /// Example: pos.x 10, targetX 200, animDelta 50. Then x = 140 and the tween ends at x 150. y
    /// becomes targetY outright, and z is kept.
    /// </summary>
    private void MoveDelta(Transform trans, float targetX, float targetY, float duration, float animDelta) {
      Vector3 pos = trans.localPosition;
      float x = targetX - pos.x;
      x -= animDelta;

      Vector3 targetPos = pos;
      targetPos.x += x;
      targetPos.y = targetY;
      Tween<Vector3> moveTween = trans.TweenPosition().SetEasing(MOVE_EASE_X).SetDuration(duration).SetEndValue(targetPos);
      moveTween.Play();
    }

    public bool IsApproachAttack() {
      return GetForwardTime() == 0;
    }

    public override string ToString() {
      return heroType;
    }

    /// <summary>
    /// Equality and hashing use heroType alone, so two SkelPos for different clips of one hero
    /// compare equal.
    /// </summary>
    public override int GetHashCode() {
      return heroType.GetHashCode();
    }

    public override bool Equals(object obj) {
      if (obj is SkelPos) {
        SkelPos other = obj as SkelPos;
        return heroType == other.heroType;
      }
      return false;
    }
  }
}
