/*
 * Shows targeting effects on one battle hero and reports clicks on it through a callback. It
 * listens for turn, target selection and attack events only while enabled. Both effects play only
 * while the listener is active, which needs a callback, an assigned hero and hp above zero.
 */
using UnityEngine;
using UnityEngine.Serialization;
using System;
using com.evlalix.effect;
using valvanor.ngui;

public class BattleTargetListener : MonoBehaviour
{
	public BattleHero hero;
	[FormerlySerializedAs("activeEffect")]
	public ParticleLoader targetEffect;
	public ParticleLoader targetAttackEffect;
	private ParticleLoader effect;
	
	private Action<BattleTargetListener> callback;

	void OnEnable() {
		EventComponent.RegisterListener("battle.turn", OnBattleTurn);
		EventComponent.RegisterListener("battle.select_target", OnBattleSelect);
		EventComponent.RegisterListener("battle.attack_target", OnBattleAttack);
	}
	
	void OnDisable() {
		EventComponent.DeregisterListener("battle.turn", OnBattleTurn);
		EventComponent.DeregisterListener("battle.select_target", OnBattleSelect);
		EventComponent.DeregisterListener("battle.attack_target", OnBattleAttack);
	}
	
	public bool IsActive() {
		// A missing callback is enough to make every click and effect a no-op.
		return callback != null && hero != null && hero.hp > 0;
	}
	
	void OnBattleTurn() {
		this.targetEffect.Stop();
	}
	
	void OnBattleSelect(object o) {
		var heroId = (string)o;
		// The payload is a hero id, so the hero whose id matches plays its target effect and every
		// other listener stops its own. This leaves at most the matching hero marked.
		if(heroId == hero.GetData().hero.GetHero().Id) {
			PlayEffects(targetEffect);
		} else {
			this.targetEffect.Stop();
		}
	}
	
	void OnBattleAttack(object o) {
		// The payload is compared by reference with this listener's hero, not by id.
		if(hero == o) {
			Attack();
		}
	}
	
	public void SetSelected(bool sel) {
		PlayEffects(targetEffect);
	}
	
	public bool IsSelected() {
		// Selection is read back from whether the target effect is playing, not from a stored
		// flag.
		return targetEffect.IsPlaying();
	}
	
	public void SetCallback(Action<BattleTargetListener> callback) {
		this.callback = callback;
	}
	
	public void Attack() {
		PlayEffects(targetAttackEffect);
		// The stop runs even when PlayEffects skipped the attack effect because the hero had died.
		this.targetEffect.Stop();
	}

	void OnClick() {
		if(IsActive()) {
        	callback(this);
		}
	}
	
	private void PlayEffects() {
		PlayEffects(targetEffect);
	}
	
	private void PlayEffects(ParticleLoader l) {
		if(!this.IsActive()) {
			return;
		}
		// Both the listener and the effect move to the hero's body position before playing, so the
		// effect appears on the hero. It is then played against the skeleton's renderer.
		this.transform.position = hero.GetBodyPosition();
		l.transform.position = hero.GetBodyPosition();
		var renderer = hero.GetSkeleton().GetSkel().GetComponent<Renderer>();
		l.PlayUI(renderer, 1);
	}
}
