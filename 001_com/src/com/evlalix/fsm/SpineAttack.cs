/*
 * Borrows a skeleton from HeroSkelPool, places it at the actor under the actor's parent, and plays
 * a clip on it. Most of its Spine events are passed to the owning HitAction. The forward_start and
 * back_start events instead tween the skeleton with its ATTACK SkelPos. Stop clears the listeners
 * and returns the skeleton to the pool. The other methods expect the pool callback to have set
 * skel.
 */
using UnityEngine;
using Spine;
using Event = Spine.Event;
using valvanor.anim;
using TTypes;
using JetBrains.Annotations;

namespace com.evlalix.fsm {
// pool에서 꺼낸 spine에 event를 연결해서 재생한다
public class SpineAttack {
  private HitAction baseAction;
  private HeroSkeleton skel;
  private SkelPos skelPos;
  private BattleObj target;

  public SpineAttack(HitAction baseAction, BattleState state, string spineId, BattleObj target) {
    this.baseAction = baseAction;
    this.target = target;
    SingletonBehaviour<HeroSkelPool>.Inst.Get(spineId, false, (HeroSkeleton s) => {
      skel = s;
      // skelId(actorObj spineId) 는 actorObj id
      skel.FlipX(state.Context.IsAttack());
      skel.SetParent(baseAction.GetActorObj().transform.parent);
      skel.transform.position = baseAction.GetActorObj().transform.position;

      skelPos = skel.GetSkelPos(AnimId.ATTACK);
    });
  }

  public int GetEventCount(string animId, string eventName) {
    // An empty animId gives 0 without touching skel.
    return animId.IsNotEmpty() ? skel.GetEventCount(animId, eventName) : 0;
  }

  public void SetSkillLayer(bool skill) {
    // Skill layering draws on bg1 above normal attacks on bg5; both order values get +1.
    int order = skill ? 10 : 3;
    string bgSortlayer = skill ? "bg1" : "bg5";
    int baseOrder = skill ? 3200 : 3100;  // Friend 3300~3599, enemy 3000~3299
    skel.SetRenderOrder(bgSortlayer, order+1, baseOrder+1);
  }

  public void Play(string animId) {
    // The listeners are set before PlayClip so events in the first frames are not missed. sub,
    // sub2 and sub3 share one handler.
    skel.SetEventListener("ready", OnReady1Event);
    skel.SetEventListener("ready2", OnReady2Event);
    skel.SetEventListener("ready3", OnReady3Event);
    skel.SetEventListener("sub", OnSubEvent);
    skel.SetEventListener("sub2", OnSubEvent);
    skel.SetEventListener("sub3", OnSubEvent);
    skel.SetEventListener("move", OnMoveEvent);
    skel.SetEventListener("prehit", OnPreHitEvent);
    skel.SetEventListener("hit", OnHitEvent);
    skel.SetEventListener("forward_start", OnForwardEvent);
    skel.SetEventListener("back_start", OnBackwardEvent);
    skel.SetEventListener("ready_sound", OnReadySound);
    skel.SetEventListener("move_sound", OnMoveSound);
    skel.SetEventListener("hit_sound", OnHitSound);
    skel.PlayClip(animId);
  }

  public void Stop() {
    if (skel != null) {
      // Listeners are cleared before the skeleton goes back to the pool, so its next user does not
      // call into this action. After skel is set to null, a second Stop does nothing.
      skel.ClearEventListeners();
      SingletonBehaviour<HeroSkelPool>.Inst.Put(skel);
      skel = null;
    }
  }

  private void OnReady1Event(Event eventName) {
    baseAction.OnReady1Event(eventName);
  }

  private void OnReady2Event(Event eventName) {
    baseAction.OnReady2Event(eventName);
  }

  private void OnReady3Event(Event eventName) {
    baseAction.OnReady3Event(eventName);
  }

  private void OnSubEvent(Event eventName) {
    baseAction.OnSubEvent(eventName);
  }

  private void OnMoveEvent(Event eventName) {
    baseAction.OnMoveEvent(eventName);
  }

  private void OnPreHitEvent(Event eventName) {
    baseAction.OnPreHitEvent(eventName);
  }

  private void OnHitEvent(Event eventName) {
    baseAction.OnHitEvent(eventName);
  }

  /// <summary>
  /// Moves the borrowed skeleton, not the actor, toward the target.
  /// </summary>
  public void OnForwardEvent(Event e) {
    skelPos.MoveForward(target, skel.transform);
  }

  /// <summary>
  /// Returns the skeleton to the readyPos that OnForwardEvent stored.
  /// </summary>
  private void OnBackwardEvent(Event eventName) {
    skelPos.MoveBackward(skel.transform);
  }

  private void OnReadySound(Event eventName) {
    baseAction.OnReadySound(eventName);
  }

  private void OnMoveSound(Event eventName) {
    baseAction.OnMoveSound(eventName);
  }

  private void OnHitSound(Event eventName) {
    baseAction.OnHitSound(eventName);
  }
}

}
