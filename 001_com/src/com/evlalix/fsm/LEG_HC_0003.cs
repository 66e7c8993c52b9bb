/*
 * Handles hero LEG_HC_0003, whose clips come in a plain set and an "_sk" set that it uses after
 * its skill.
 */
using UnityEngine;
using valvanor.anim;

namespace com.evlalix.fsm {
public static class LEG_HC_0003 {
  public static bool Is(string heroType) {
    return heroType.EqualsIgnoreCase("LEG_HC_0003");
  }

  public static void SetIdleAfterSkill(BattleObj obj) {
    // A dead hero keeps its current clip instead of switching to the skill idle.
    if (obj.hp <= 0) {
      return;
    }
    obj.PlayClip("idle_sk", true);
    obj.GetSkeleton().SetIdleEffects();
    obj.GetSkeleton().ShowIdleEffect(obj.transform.localScale.x);
  }

  /// <summary>
  /// If current is "idle_sk" and next is "attack", the result is "attack_sk". The SKILL clip is
  /// always returned unchanged.
  /// </summary>
  public static string GetClipName(string curClip, string nextClip) {
    if (nextClip.Equals(AnimId.SKILL)) {
      return nextClip;
    }
    return curClip.Contains("_sk") ? nextClip+"_sk" : nextClip;
  }
}

}
