/*
 * Holds the case-insensitive check for hero leg_hc_0026 and the id of its separate attack
 * skeleton.
 */
using UnityEngine;
using valvanor.anim;

// 항아리
namespace com.evlalix.fsm
{
  public static class LEG_HC_0026 {
    public const string ATTACK_SKEL = "leg_hc_0026_h";
    
    public static bool Is(string heroType) {
      return heroType.EqualsIgnoreCase("leg_hc_0026");
    }
  }
}
