/*
 * Moves hero EPI_HC_0019's two hands, rather than its body, onto the target during an attack.
 * Attack switches both hand bones to Override so their transforms drive the skeleton, then tweens
 * them to the target with MoveCenter. AttackEnd puts them back on Follow and tweens them home.
 */
using UnityEngine;
using valvanor.anim;
using System;
using DaikonForge.Tween;

namespace com.evlalix.fsm
{
  public static class EPI_HC_0019 {
  	public static bool Is(string heroType) {
      return heroType.EqualsIgnoreCase("EPI_HC_0019");
    }

    public static void Attack(SkelPos skelPos, BattleObj target, BattleHero h) {
      Transform dualHand = h.GetBone(BoneId.HAND_LEFT);
      dualHand.GetComponent<SkeletonUtilityBone>().mode = SkeletonUtilityBone.Mode.Override;
      Transform dualHand1 = h.GetBone(BoneId.HAND_RIGHT);
      dualHand1.GetComponent<SkeletonUtilityBone>().mode = SkeletonUtilityBone.Mode.Override;
      skelPos.MoveCenter(target, dualHand, dualHand1);
    }

    public static void AttackEnd(SkelPos skelPos, BattleHero h) {
      Transform dualHand = h.GetBone(BoneId.HAND_LEFT);
      dualHand.GetComponent<SkeletonUtilityBone>().mode = SkeletonUtilityBone.Mode.Follow;
      Transform dualHand1 = h.GetBone(BoneId.HAND_RIGHT);
      dualHand1.GetComponent<SkeletonUtilityBone>().mode = SkeletonUtilityBone.Mode.Follow;
      // The params MoveBackward replays the positions MoveCenter recorded. It must get the same
      // SkelPos and the hands in the same left-then-right order as Attack.
      skelPos.MoveBackward(dualHand, dualHand1);
    }
  }
}
