/*
 * Holds the case-insensitive check for hero leg_hc_0030 and the id of its separate skill skeleton.
 */
using System;
using UnityEngine;
using valvanor.anim;

namespace com.evlalix.fsm
{
  public static class LEG_HC_0030 {
    // 볼테스툴즈 스킬
    public const string SKILL_SKEL = "leg_hc_0030_t";
    
    public static bool Is(string heroType) {
      return heroType.EqualsIgnoreCase("leg_hc_0030");
    }
  }
}
