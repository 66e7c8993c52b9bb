/*
 * Win pose for LEG_HC_0015. When an enemy machine and its object exist, the hero is snapped onto
 * the enemy's approach point. Then it plays its win and schedules NextState.
 */
using UnityEngine;

namespace com.evlalix.fsm {
public static class LEG_HC_0015 {
  public static void Win(SkelPos skelPos, BattleHero self) {
    BattleStateMachine m = BSM.Instance.GetEnemyMachine(self.Id);
    if (m != null) {
      var target = SingletonBehaviour<BattleObjManager>.Instance.GetObj(m.Id);
      if (target != null) {
        skelPos.SetCenter(target, self.transform);
      }
    }
    self.Win();
    self.Invoke("NextState", 2);
  }
}

}
