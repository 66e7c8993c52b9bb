/*
 * LEG_HC_0022 holds frame 0 of its intro clip as its starting pose. Intro then plays that clip
 * once, idles, and calls the callback.
 */
using System;
using UnityEngine;
using valvanor.anim;

namespace com.evlalix.fsm
{
  public static class LEG_HC_0022 {
    public static bool Is(string heroType) {
      return heroType.EqualsIgnoreCase("leg_hc_0022");
    }

    public static void Intro(BattleObj h, Action callback) {
      h.PlayClip(AnimId.INTRO, false, () => {
        h.Idle();
        callback();
      });
    }
  
    public static void SetInitialPose(BattleObj h) {
      // Sampling at time 0 and then stopping leaves the skeleton frozen in the intro's first pose.
      h.GetSkeleton().GetSkel().Sample(AnimId.INTRO, 0);
      h.StopClip();
    }
  }
}
