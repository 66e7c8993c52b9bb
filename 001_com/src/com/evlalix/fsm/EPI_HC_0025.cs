/*
 * Recognises hero EPI_HC_0025, ignoring case, and borrows its separate revival skeleton from the
 * skeleton pool by REVIVE_SKEL.
 */
using UnityEngine;
using valvanor.anim;
using System;

// for revival
namespace com.evlalix.fsm {
  public static class EPI_HC_0025 {
    public const string REVIVE_SKEL = "epi_hc_0025_t";
  
    public static bool Is(string heroType) {
      return heroType.EqualsIgnoreCase("EPI_HC_0025");
    }

    public static void GetReviveSkel(Action<HeroSkeleton> callback) {
      // The skeleton is handed to the callback, not returned, so callers act on it inside the
      // callback.
      SingletonBehaviour<HeroSkelPool>.Inst.Get(REVIVE_SKEL, false, callback);
    }
  }
}
