/*
 * A placeholder: the constructor, Play and Stop all do nothing.
 */
using UnityEngine;

namespace com.evlalix.fsm {
public class IdleAction {

  internal IdleAction(BattleObj obj) {
  }
  
  public void Play(BattleEffectData[] effects) {
    
  }

  public void Stop() {
  }
}
}
