/*
 * Plays a hero's win. LEG_HC_0015 gets its own routine and every other hero the default one. While
 * the state is active, a "sub" event spawns the win effects from the skill table at their bones.
 */
using UnityEngine;
using Spine;
using Event = Spine.Event;

namespace com.evlalix.fsm {
public class WinState : BattleState {
  private HeroSkeleton skel;
	public WinState() {
  }

  protected override void OnEnter(BattleObjContext context) {
    BattleHero hero = GetBattleHero();
    if (hero != null) {
      skel = hero.GetSkeleton();
      if (skel != null) {
        // The skeleton is kept in a field so OnExit can clear this listener.
        skel.SetEventListener("sub", OnSubEvent);
      }
      // LEG_HC_0015.Win calls NextState after 2 seconds itself, so only the other heroes schedule it here.
      if (hero.GetObjType().EqualsIgnoreCase("LEG_HC_0015")) {
        LEG_HC_0015.Win(hero.GetSkeleton().GetSkelPos(AnimId.VICTORY), hero);
      } else {
        hero.Win();
        hero.Invoke("NextState", 2);
      }
    }
  }
  
  protected override void OnExit(BattleObjContext context) {
    if (skel != null) {
      skel.ClearEventListeners();
    }
  }

  /// <summary>
  /// For each win effect of the hero's skill, creates an effect anchored to its bone using the
  /// skeleton's flip. An empty effect list creates none.
  /// </summary>
  private void OnSubEvent(Event e) {
    // win effect
    BattleHeroSkill skill = Singleton<BattleHeroSkillTable>.Instance.GetSkill(skel.heroType);
    var effects = skill.GetWinEffects();
    bool flip = skel.GetFlipX();
    if (effects.IsNotEmpty()) {
      for (int i = 0; i < effects.Length; i++) {
        var anchor = skel.GetBone(effects[i].bone);
        SingletonBehaviour<BattleEffectManager>.Instance.CreateAnchoredEffect(effects[i], flip, anchor).Play();
      }
    }
  }

  public override bool IsAtomic() {
    return true;
  }
}

}
