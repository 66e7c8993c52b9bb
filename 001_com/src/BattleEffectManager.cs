/*
 * Preloads and creates the particle, animation-clip, camera-clip and hit-text assets used when a
 * battle is played back. Public Preload overloads walk a battle report or a party, collect asset
 * names into hash sets through the Collect and CollectHeroEffects overloads, and hand them to the
 * private Preload, which queues one loading step per non-empty set. The Create* methods later
 * build playable turns from the loaded assets. The turns take their layer and order from
 * GetParticle, which reads the sort values that SetSkill switches between normal and skill mode.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.anim;
using valvanor.log;
using DaikonForge.Tween;
using valvanor.asset;
using com.evlalix.effect;
using com.evlalix.phyx;
using com.evlalix.fsm;
using TTypes;

/**
 * 액션 스킬에 필요한 이펙트는 모두 이 곳에서 관리되어야 한다. 
 * 특정 UI는 UI 부모 객체가 UI panel로 강제되고 해상도에 따른 layout 조정을 쉽게 해주기 위한 것
 * @see ParticleElement
 */
public class BattleEffectManager : SingletonBehaviour<BattleEffectManager>, IDisposable
{
	/// <summary>
	/// Asset path templates whose {0} slot is filled with an effect id or clip name; URL goes
	/// through GetParticleUrl, CLIP_URL and CAM_URL back the two clip pools.
	/// </summary>
	public const string URL = "${CDN}/res/skill_effect/Prefab/{0}.asset";
	public const string CLIP_URL = "${CDN}/res/download/clip/{0}.asset";
	public const string CAM_URL = "${CDN}/res/skill_effect/clips/{0}.asset";
	public static readonly Loggerx log = LogManager.GetLogger(typeof(BattleEffectManager));

	public UIPanel uiPanel;
	public Animation camAnim;
	/// <summary>
	/// Created lazily by the private Preload on first use and disposed in Dispose; PlayClip and
	/// GetAnimClip read its cache.
	/// </summary>
	public AssetPool<AnimationClip> clipPool;
	public AssetPool<AnimationClip> camPool;
	/// <summary>
	/// Every environment gets the same SetSkill and Skip calls, but IsSkill reads only element 0,
	/// so the array must hold at least one element.
	/// </summary>
	public BattleSkillEnv[] skillEnv;
	public BattleDirector director;
	/// <summary>
	/// These three hold the normal-mode values; SetSkill switches them to 10, "bg1" and 3200 while
	/// a skill plays, and GetParticle adds each effect's depth to them.
	/// </summary>
	private int sortOrder = 3;
	private string sortLayer = "bg5";
	private int renderQueue = 3100;
	/// <summary>
	/// Resources path format for hit-text prefabs, used both when preloading and in CreateResource.
	/// </summary>
	public const string HIT_TEXT = "hit_text/{0}";
	public const string DUEL_ATK_UP = "duel_atk_up";

	override protected void AwakeImpl() {
		// Hit texts are parented under this panel, so it is given a fixed order and render queue
		// above the battle particles' base values.
		uiPanel.sortingOrder = 11;
		uiPanel.startingRenderQueue = 3201;
	}

	override protected void OnDestroyImpl() {
		// Releases the clip pools when the singleton object is destroyed.
		Dispose ();
	}

	public void Dispose() {
		// Both pools may still be null because they are only built on the first preload.
		if(clipPool != null) {
			clipPool.Dispose();
		}
		if (camPool != null) {
			camPool.Dispose();
		}
	}

	public void SetSkill(MsgBattleSkillInfo skill, BattlePartyType partyType) {
		// == binds tighter than ^, so this reads IsSkill() ^ (skill == null) and returns unless
		// the mode actually changes. In skill mode with a null skill it is true ^ true = false, so
		// the call continues and leaves skill mode; outside skill mode with a skill it is false ^
		// false, so the call continues and enters it. The other two cases return early.
		if (IsSkill() ^ skill == null) {
			return;
		}
		foreach (var env in skillEnv) {
			env.SetSkill(skill, partyType);
		}
		// Each value picks the skill or normal setting from whether a skill is now set.
		sortOrder = skill != null? 10 : 3;
		sortLayer = skill != null? "bg1" : "bg5";
		renderQueue = skill != null? 3200 : 3100;
	}

	public bool IsSkill() {
		return skillEnv[0].IsSkill();
	}

	public void SkipSkill() {
		// Each environment is told to skip; this method does not change the sort values.
		foreach (var env in skillEnv) {
			env.Skip();
		}
	}

	public void SetDirector(string skillId, bool flip) {

	}
	/**
	 * Battle 실행 중에 바로 load될 리스트를 파악해서 preload함으로서 전투 중 map load에 의한 전투 중단 방지
	 */
	void Preload(HashSet<string> clips, HashSet<string> particles, HashSet<string> hitTexts, HashSet<string> cams, Action callback) {
		// The pools are built here so that any of the public preload paths can run first.
		if (clipPool == null) {
			clipPool = new AssetPool<AnimationClip>(CLIP_URL);
		}
		if (camPool == null) {
			camPool = new AssetPool<AnimationClip>(CAM_URL);
		}
		
		// Steps are only queued for non-empty sets, and the callback is handed to Play to run
		// after the queued steps.
		var seq = new Sequence ();
		if(particles.IsNotEmpty()) {
			seq.Add(c=>ParticleManager.Instance.Preload(particles, c));
		}
		if (hitTexts.IsNotEmpty()) {
			seq.Add (c => LoadResources (HIT_TEXT, hitTexts, c));
		}
		if (clips.IsNotEmpty()) {
			seq.Add(c=>clipPool.Preload(clips, c));
		}
		// cams gets an extra null check because the trap and duel paths pass null in this slot.
		if ((cams != null) && cams.IsNotEmpty()) {
			seq.Add(c=>camPool.Preload(cams, c));
		}
		seq.Play (callback);
	}

	void LoadResources(string format, HashSet<string> resPaths, Action callback) {
		// The loaded objects are not kept here. A failure on one path is logged and the loop goes
		// on to the rest.
		foreach (var res in resPaths) {
			try {
				Resources.Load<GameObject>(string.Format (format, res));
			} catch(Exception e) {
				log.Error(this, e);
			}
		}
		// Called once, synchronously, after the loop, even when the set is empty.
		callback ();
	}

	/**
	 * 스킬 이외의 기타 액들 pre-load after pvp
	 */
	void PreloadEtc (MsgBattleTrapInfo trap, Action callback = null) {
		var particles = new HashSet<string> ();
		var hitTexts = new HashSet<string> ();
		var cams = new HashSet<string> ();
		// Trap effects are looked up by the trap id under the "NORMAL_ATTACK" key; with no trap,
		// only the "substitute" row is collected.
		if (trap != null) {
			var trapId = BattleObjManager.GetTrapId(trap);
			var effects = Singleton<BattleEffectTable>.Instance.GetEffects (trapId, "NORMAL_ATTACK");
			Collect (effects, cams, particles, hitTexts);
		}
		var substitute = Singleton<BattleEffectTable>.Instance.GetEffects ("substitute");
		Collect (substitute, cams, particles, hitTexts);
		Preload (cams, particles, hitTexts, null, callback);
	}

	void PreloadDuel(MsgBattleReport report, Action callback = null) {
		var dual = report.Battle_dual_info;
		var particles = new HashSet<string> ();
		var hitTexts = new HashSet<string> ();
		var cams = new HashSet<string> ();
		// With no duel info, the callback is still invoked so that the enclosing sequence can
		// continue.
		if (dual == null) {
			callback.Call ();
			return;
		}
		// Collects the shared duel_atk_up row, then the normal-attack rows of both duel heroes
		// when both can be found.
		var effects = Singleton<BattleEffectTable>.Instance.GetEffects (DUEL_ATK_UP);
		Collect (effects, particles, cams, hitTexts);
		var atkr = report.GetDuelAttackerHero ();
		var def = report.GetDuelDefenseHero ();
		if (atkr != null && def != null) {
			var atkEffects = Singleton<BattleEffectTable>.Instance.GetEffects (atkr.Card_id, "NORMAL_ATTACK");
			var defEffects = Singleton<BattleEffectTable>.Instance.GetEffects (def.Card_id, "NORMAL_ATTACK");
			Collect (atkEffects, particles, cams, hitTexts);
			Collect (defEffects, particles, cams, hitTexts);
		}
		Preload (particles, cams, hitTexts, null, callback);
	}

	public void PreloadAllSkills(MsgBattlePartyInfo party, Action callback = null) {
		// A null party skips all loading but still completes the chain through the callback.
		if (party == null) {
			callback.Call();
			return ;
		}
		var particles = new HashSet<string> ();
		var hitTexts = new HashSet<string> ();
		var cams = new HashSet<string> ();
		var clips = new HashSet<string> ();
		// Heroes are resolved to battle objects by id; the object type is the key for every table
		// lookup below.
		foreach(var hero in party.Hero_infos) {
			var objId = hero.GetHero().Id;
			var obj = SingletonBehaviour<BattleObjManager>.Instance.GetObj(objId);
			if(obj != null) {
				var type = obj.GetObjType();
				CollectHeroEffects(type, clips, particles, hitTexts, cams);
				// Objects of this type also need the assets of the "epi_hc_0025_t" set.
				if(EPI_HC_0025.Is(type)) {
					CollectHeroEffects ("epi_hc_0025_t", clips, particles, hitTexts, cams);
				}
				var sk = Singleton<BattleHeroSkillTable>.Instance.GetSkill(type);
				if(sk != null) {
					// The idle, win and dead effects of the hero's skill row are only particles,
					// so they go straight into the particle set as URLs.
					var a = sk.GetIdleEffects();
					if(a.IsNotEmpty()) {
						for(int i = 0; i < a.Length; i++) {
							particles.Add(GetParticleUrl(a[i].effect));
						}
					}
					a = sk.GetWinEffects();
					if(a.IsNotEmpty()) {
						for(int i = 0; i < a.Length; i++) {
							particles.Add(GetParticleUrl(a[i].effect));
						}
					}
					a = sk.GetDeadEffects();
					if(a.IsNotEmpty()) {
						for(int i = 0; i < a.Length; i++) {
							particles.Add(GetParticleUrl(a[i].effect));
						}
					}
				}
			} else {
				// A hero with no battle object is logged and skipped; the remaining heroes are
				// still collected.
				BattleStateMachine.log.Error("Missing target ({0})", objId);
			}
		}
		Preload (clips, particles, hitTexts, cams, callback);
	}

	public void PreloadTurn(IEnumerable<MsgBattleTurnInfo> turnList, Action callback = null) {
		if (turnList == null) {
			callback.Call();
			return ;
		}
		var particles = new HashSet<string> ();
		var hitTexts = new HashSet<string> ();
		var cams = new HashSet<string> ();
		var clips = new HashSet<string> ();
		// Each turn contributes its actor's per-skill effects, the actor's idle, win and dead
		// particles, and the status effects listed in Effect_infos.
		foreach(var t in turnList) {
			var objId = t.Actor_info.Hero_id;
			var obj = SingletonBehaviour<BattleObjManager>.Instance.GetObj(objId);
			if(obj != null) {
				var type = obj.GetObjType();
				foreach(var skill in t.Skill_infos) {
					CollectHeroEffects(type, skill, clips, particles, hitTexts, cams);
					if(EPI_HC_0025.Is(type)) {
						CollectHeroEffects ("epi_hc_0025_t", skill, clips, particles, hitTexts, cams);
					}
				}
				var sk = Singleton<BattleHeroSkillTable>.Instance.GetSkill(type);
				if(sk != null) {
					var a = sk.GetIdleEffects();
					if(a.IsNotEmpty()) {
						for(int i = 0; i < a.Length; i++) {
							particles.Add(GetParticleUrl(a[i].effect));
						}
					}
					a = sk.GetWinEffects();
					if(a.IsNotEmpty()) {
						for(int i = 0; i < a.Length; i++) {
							particles.Add(GetParticleUrl(a[i].effect));
						}
					}
					a = sk.GetDeadEffects();
					if(a.IsNotEmpty()) {
						for(int i = 0; i < a.Length; i++) {
							particles.Add (GetParticleUrl(a[i].effect));
						}
					}
				}
			} else {
				BattleStateMachine.log.Error("Missing target ({0})", objId);
			}
			if (t.Effect_infos.IsNotEmpty()) {
				foreach (var e in t.Effect_infos) {
					// Effect rows are keyed by the affected object's type plus the status type;
					// entries whose actor has no object are skipped.
					var targetObj = SingletonBehaviour<BattleObjManager>.Instance.GetObj(e.Actor_id);
					if (targetObj != null) {
						var effects = Singleton<BattleEffectTable>.Instance.GetEffects (targetObj.GetObjType (), e.Status_type);
						Collect (effects, clips, particles, hitTexts);
					}
				}
			}
		}
		Preload (clips, particles, hitTexts, cams, callback);
	}

	void CollectHeroEffects(string heroType, HashSet<string> clips, HashSet<string> particles, HashSet<string> hitTexts, HashSet<string> cams) {
		// The active and attack skill rows are collected, and each skillId is also recorded in
		// cams, where it serves as the camera clip name.
		var active = Singleton<BattleEffectTable>.Instance.GetActiveSkill(heroType);
		Collect(active, clips, particles, hitTexts);
		cams.Add(active.skillId);
		
		var atk = Singleton<BattleEffectTable>.Instance.GetAttackSkill(heroType);
		Collect(atk, clips, particles, hitTexts);
		cams.Add(atk.skillId);
	}

	/**
	 * 스킬 마다 다를 수 있는 timeline, 이펙트를 등록
	 * @see HitEffect
	 **/
	void CollectHeroEffects(string skelType, MsgBattleSkillInfo s, HashSet<string> clips, HashSet<string> particles, HashSet<string> hitTexts, HashSet<string> cams) {
		// Gathers the effect row for this skill and skeleton type, plus the assets for the actor's
		// statuses and for every target's statuses, type and bonus.
		var skillClass = Singleton<BattleEffectTable>.Instance.GetEffects(s, skelType);
		Collect(skillClass, clips, particles, hitTexts);
		Collect(s.Actor_info.Status_infos, clips, particles, hitTexts);
		if (s.Target_infos.IsNotEmpty()) {
			foreach (var t in s.Target_infos) {
				Collect (t, clips, particles, hitTexts);
			}
		}
		cams.Add (skillClass.skillId);
	}

	/**
	 * 각각의 target에 대한 deatil 정보에 대한 이펙트 추가
	 * @see #Collect(MsgBattleStatusInfo, HashSet, HashSet, HashSet)
	 * @see #Collect(MsgBattleTypeInfo, HashSet, HashSet)
	 * @see #Collect(MsgBattleBonusInfo, HashSet, HashSet)
	 **/
	void Collect(MsgBattleTargetInfo target, HashSet<string> clips, HashSet<string> particles, HashSet<string> hitTexts) {
		// Status, type and bonus names all end up in the string overload, which looks each name up
		// as an effect row id.
		if (target.Status_infos.IsNotEmpty()) {
			Collect (target.Status_infos, clips, particles, hitTexts);
		}
		if (target.Type_info != null) {
			Collect (target.Type_info.Type, clips, particles, hitTexts);
		}
		if (target.Bonus_info != null) {
			Collect (target.Bonus_info.Type, clips, particles, hitTexts);
		}
	}

	void Collect(List<MsgBattleStatusInfo> statusList, HashSet<string> clips, HashSet<string> particles, HashSet<string> hitTexts) {
		if (statusList.IsNotEmpty()) {
			foreach (var status in statusList) {
				Collect(status.Status_type, clips, particles, hitTexts);
			}
		}
	}

	void Collect(string skillId, HashSet<string> clips, HashSet<string> particles, HashSet<string> hitTexts) {
		// Ids are lowercased before the lookup, and names without a row are ignored, so unknown
		// statuses add nothing.
		var skillClass = Singleton<BattleEffectTable>.Instance.GetEffects (skillId.ToLower ());
		if (skillClass != null) {
			Collect (skillClass, clips, particles, hitTexts);
		}
	}
	
	void Collect(BattleEffects skill, HashSet<string> clips, HashSet<string> particles, HashSet<string> hitTexts) {
		// hitCam goes into the clip set; every particle id is turned into a full URL by
		// GetParticleUrl before it is added.
		clips.Add(skill.hitCam);
		if(skill.GetReadyEffects().IsNotEmpty()) {
			foreach(var e in skill.GetReadyEffects()) {
				particles.Add(GetParticleUrl(e.effect));
			}
		}
		if(skill.GetReadyEffects().IsNotEmpty()) {
			foreach(var e in skill.GetReadyEffects()) {
				particles.Add(GetParticleUrl(e.effect));
			}
		}
		// The moving effect is added only when the row names one in moveEffectStr.
		if (skill.moveEffectStr.IsNotEmpty ()) {
			particles.Add (GetParticleUrl(skill.GetMovingEffect().effect));
		}
		foreach(var e in skill.GetHitEffects()) {
			if(e != null) {
				particles.Add(GetParticleUrl(e.effect));
			}
		}
		// Hit texts are stored as prefab names, not URLs, because LoadResources formats them with
		// HIT_TEXT.
		foreach(var e in skill.GetHitTexts()) {
			if(e != null) {
				hitTexts.Add(e.prefab);
			}
		}

		if(skill.GetSubEffects().IsNotEmpty()) {
			foreach(var e in skill.GetSubEffects()) {
				particles.Add(GetParticleUrl(e.effect));
			}
		}
	}

	/**
	 * preload resources based on the battle reports
	 */
	public void Preload(MsgBattleReport report, Action callback = null) {
		// "damage" is always preloaded; ExtractTurnEffects adds the bonus and type names found in
		// both turn lists. The queued order is hit texts, initial turns, regular turns, trap and
		// substitute, then duel.
		var seq = new Sequence ();
		var bonusEffects = new HashSet<string>();
		bonusEffects.Add("damage");
		ExtractTurnEffects (report.Battle_turn_infos, bonusEffects);
		ExtractTurnEffects (report.Battle_initial_infos, bonusEffects);
		seq.Add (c => LoadResources (HIT_TEXT, bonusEffects, c));
		seq.Add(c=>PreloadTurn(report.Battle_initial_infos, c));
		seq.Add(c=>PreloadTurn(report.Battle_turn_infos, c));
		seq.Add(c=>PreloadEtc(report.Battle_trap_info, c));
		seq.Add(c=>PreloadDuel(report, c));
		seq.Play (callback);
	}

	public void Preload(MsgBattlePartyInfo party, Action callback = null) {
		var seq = new Sequence ();
		// Without a report, the possible hit texts cannot be read from turns, so this fixed list
		// of text names is loaded before the party's skills.
		var bonusEffects = new HashSet<string>();
		bonusEffects.Add("damage");
		bonusEffects.Add("damage_attr_up");
		bonusEffects.Add("dodge");
		bonusEffects.Add("heal");
		bonusEffects.Add("immune");
		bonusEffects.Add("miss");
		bonusEffects.Add("normal_atk_down");
		bonusEffects.Add("normal_atk_up");
		bonusEffects.Add("normal_def_down");
		bonusEffects.Add("normal_def_up");
		bonusEffects.Add("pow_down");
		bonusEffects.Add("pow_up");
		bonusEffects.Add("revive");
		bonusEffects.Add("skill_atk_down");
		bonusEffects.Add("skill_atk_up");
		bonusEffects.Add("skill_def_down");
		bonusEffects.Add("skill_def_up");
		bonusEffects.Add("turn");
		seq.Add (c => LoadResources (HIT_TEXT, bonusEffects, c));
		seq.Add(c=>PreloadAllSkills(party, c));
		seq.Play (callback);
	}

	public AnimationClip GetAnimClip(string clipName) {
		// Returns whatever the pool has cached under this name.
		return clipPool.GetCache (clipName);
	}

	public AnimationClip GetCamClip(string clipName) {
		return camPool.GetCache (clipName);
	}

	/**
	 * pvp에서 battle effect 정보 없으면 pre-load하기 위함
	 */
	void ExtractTurnEffects(List<MsgBattleTurnInfo> turns, HashSet<string>store) {
		// Only the lowercased bonus and target type names are gathered; they serve as hit-text
		// resource names for LoadResources.
		if (turns.IsEmpty ()) {
			return ;
		}
		foreach (var t in turns) {
			foreach (var s in t.Skill_infos) {
				if (s.Actor_info.HasBonus ()) {
					store.Add (s.Actor_info.Bonus_info.Type.ToLower());
				}
				foreach (var target in s.Target_infos) {
					if (target.HasBonus ()) {
						store.Add (target.Bonus_info.Type.ToLower());
					}
					if (target.Type_info != null) {
						store.Add (target.Type_info.Type.ToLower());
					}
				}
			}
		}
	}

	public ParticleElement GetParticle(BattleEffectData effect, bool isReverse) {
		// Applies the battle layer, then render queue and sort order offset by depth. In skill
		// mode with depth 2, the queue is 3200 + 2 = 3202 and the order is 10 + 2 = 12.
		var pe = ParticleManager.Instance.GetParticle (GetParticleUrl(effect.effect));
		if(pe != null) {
			pe.gameObject.SetLayer (RenderLayer.BATTLE_EFFECT.ToText ());
			pe.ignoreParentRotation = true;
			pe.SetRenderQueue(renderQueue + effect.depth);
			pe.SetRenderLayer(sortLayer, sortOrder + effect.depth);
			// The effect data is attached to the particle so that later code can read it back.
			pe.userObj = effect;
			if (effect.IsFlippable ()) {
				bool flipappliedbyprefab = false;
				// Prefabs can carry their own mirrored children: "lr" is shown when reversed and
				// "rl" when not. Only when neither child exists is the whole particle mirrored
				// with FlipX.
				foreach (Transform child in pe.GetChildren()) {
					if (child.name == "lr") {
						child.SetActiveEx (isReverse);
						flipappliedbyprefab = true;
					} else if (child.name == "rl") {
						child.SetActiveEx (!isReverse);
						flipappliedbyprefab = true;
					}
				}
				if (!flipappliedbyprefab) {
					pe.FlipX (isReverse);
				}
			}
			pe.SetSortOrder(sortOrder);
			// The duration is recomputed after the flip and layer setup.
			pe.duration = pe.EstimateDuration();
		} else {
			// A missing particle is only logged, and null is returned to the caller.
			log.Warn("No particle effect {0}", effect.effect);
		}
		return pe;
	}

	public ParticleElement GetParticle(BattleEffectData effect, Vector3 src, Vector3 dst) {
		// Reversed means moving right: src.x 0 and dst.x 5 give 5 > 0, which is true; equal x
		// values count as not reversed.
		return GetParticle (effect, dst.x - src.x > 0);
	}

	public static string GetParticleUrl(string effectId) {
		// An empty id yields an empty string instead of a filled-in template.
		if (effectId.IsEmpty ()) {
			return string.Empty;
		}
		return Cdn.ReplaceVariable (URL, effectId);
	}

	public static string GetClipUrl(string clipName) {
		return Cdn.ReplaceVariable (CLIP_URL, clipName);
	}

	/**
	 * 물리 운동 effect
	 * passThrough가 true일 경우 target을 관통하여 destXY로 도달한다.
	 */
	public SeqTurn CreatePhyxEffect(BattleEffectData effect, Collider2D target, Vector3 srcPos, Vector3 dstPos, float duration) {
		// A missing particle yields an ActionTurn with a null action instead of null. A trigger
		// CircleCollider2D of radius 50 is added when the prefab has no collider.
		var eff = effect as MoveEffectData;
		log.Debug("Create Effect {0}", effect);
		var pe = GetParticle (effect, srcPos, dstPos);
		if (pe == null) {
			log.Error("Missing effect {0}", effect);
			return new ActionTurn(null);
		}
		if (pe.GetComponent<Collider2D> () == null) {
			var c2d = pe.gameObject.AddComponent<CircleCollider2D>();
			c2d.isTrigger = true;
			c2d.radius = 50;
		}
		var phyx = (PhyxObj) null;
		// Parabolic tracks orient along their velocity. Linear tracks pick speed from, in order:
		// the duration passed in, the row's speed times 10, the particle's own duration, or
		// finally 1. For example, distance 300 with duration 0.5 gives 600.
		if (eff.trackType == TrackType.parabolic) {
			var parabolic = pe.GetComponentEx<Parabolic>();
			parabolic.velocityAsLookRotation = true;
			phyx = parabolic;
		} else {
			var linear = pe.GetComponentEx<Linear> ();
			var dist = Vector3.Distance(dstPos, srcPos);
			if (duration > 0) {
				linear.speed = dist / duration;
			} else if (eff.speed > 0) {
				linear.speed = eff.speed * 10;
			} else if (pe.duration > 0) {
				linear.speed = dist / pe.duration;
			}else {
				linear.speed = 1;
			}
			phyx = linear;
		}
		// Movement and particle playback run as one ConcurrentTurn, which is not set to wait for
		// both parts.
		phyx.SetTarget (target, duration);
		var move = new PhyxTurn (phyx);
		var particle = new ParticleTurn (pe);
		var seq = new ConcurrentTurn (move, particle);
		seq.WaitForAll (false);
		return seq;
	}

	/**
	 * static cam. position
	 */
	public void PlayCamClip(string clipName) {
		PlayClip (camAnim, clipName);
	}

	public void PlayClip(Animation anim, string clipName) {
		if (clipName.IsEmpty ()) {
			return ;
		}
		// Clips already attached to the Animation are preferred; otherwise the clip comes from
		// clipPool's cache and is attached under the given name before playing.
		var clip = anim.GetClip(clipName);
		if (clip == null) {
			clip = clipPool.GetCache (clipName);
		} 
		if (clip != null) {
			anim.AddClip(clip, clipName);
			anim.Play(clip);
		} else {
			log.Error("Can't access {0}", clipName);
		}
	}

	public SeqTurn CreateAnchoredEffect(BattleEffectData eff, Transform src, Transform target) {
		log.Debug("Create Effect {0}", eff);
		// The particle is parented to the target at local zero, so it follows the target as it
		// moves.
		var particle = GetParticle (eff, src.position, target.position);
		particle.transform.SetParent (target);
		particle.transform.localPosition = Vector3.zero;
		return new ParticleTurn (particle);
	}

	public SeqTurn CreateAnchoredEffect(BattleEffectData eff, bool isReverse, Transform target) {
		log.Debug("Create Effect {0}", eff);
		var particle = GetParticle (eff, isReverse);
		particle.transform.SetParent (target);
		// The z of -1 places the particle slightly in front of the target.
		particle.transform.localPosition = new Vector3 (0, 0, -1);
		return new ParticleTurn (particle);
	}

	public SeqTurn CreateStaticEffect(BattleEffectData eff, Vector3 pos) {
		log.Debug("Create Effect {0}", eff);
		// Passing the same point twice makes the direction test false, so these effects are never
		// reversed.
		var particle = GetParticle(eff, pos, pos);
		if(particle != null) {
			particle.transform.position = pos;
			return new ParticleTurn (particle);
		} else {
			log.Error("Missing effect {0}", eff);
			return new ActionTurn(null);
		}
	}

	public SeqTurn CreateStaticEffect(BattleEffectData eff, Vector3 pos, bool isReverse) {
		log.Debug("Create Effect {0}", eff);
		var particle = GetParticle(eff, isReverse);
		if(particle != null) {
			particle.transform.position = pos;
			return new ParticleTurn (particle);
		} else {
			log.Error("Missing effect {0}", eff);
			return new ActionTurn(null);
		}
	}

	public SeqTurn CreateTweenEffect(BattleEffectData eff, Vector3 srcPos, Vector3 dstPos, float time) {
		log.Debug("Create Effect {0}", eff);
		var particle = GetParticle(eff, srcPos, dstPos);
		if (particle == null) {
			log.Error("Missing effect {0}", eff);
			return new ActionTurn(null);
		}
		var endPos = dstPos;
		var tweenPosition = particle.transform.TweenPosition ();
		// Non-move effects keep the particle's own duration. For move effects with a non-zero
		// distance, a positive time wins; otherwise the time is distance / speed, so 400 / 800 =
		// 0.5.
		var duration = particle.duration;
		if (eff is MoveEffectData) {
			var me = eff as MoveEffectData;
			float dist = Vector3.Distance (dstPos, srcPos);
			if (dist > 0) {
				duration = time;
				if (time <= 0) {
					if (me.speed > 0) {
						duration = dist / me.speed;
					}
				}
			}
			// Pass-through extends the path by the same vector and doubles the time: src (0,0) to
			// dst (100,0) becomes an end of (200,0), and 0.5 becomes 1.0.
			if (eff.passThrough) {
				endPos = endPos + (dstPos - srcPos);
				duration *= 2;
			}
			particle.duration = duration;
			tweenPosition.SetEasing(TweenEasingFunctions.GetFunction(me.easeType));
		}
		// The particle and the optional sound start when the tween starts, not when this turn is
		// built.
		tweenPosition.SetStartValue(srcPos).SetEndValue(endPos).SetDuration(duration).OnStarted ((t)=>{
			particle.Play();
			if (eff.sound.IsNotEmpty()) {
				AudioBridge.Play(eff.sound);
			}
		});
		tweenPosition.AutoCleanup = true;
		return new TweenTurn(tweenPosition);
	}

	public ParticleElement CreateStatusEffect(MsgBattleStatusInfo status, Transform parent) {
		// Only rows with ready effects produce a status particle; it uses the "ready" entry, has
		// no direction, and gets float.MaxValue as its duration so that it lasts until removed.
		var effectGroup = Singleton<BattleEffectTable>.Instance.GetRow (status.Status_type.ToLower ());
		if (effectGroup != null && (effectGroup.GetReadyEffects ().IsNotEmpty())) {
			var pe = GetParticle (effectGroup.GetReadyEffect("ready"), Vector3.zero, Vector3.zero);
			// false keeps the particle's local transform instead of its world position when it is
			// parented.
			pe.transform.SetParent (parent, false);
			pe.duration = float.MaxValue;
			return pe;
 		} else {
			return null;
		}
	}
	
	/// <summary>
	/// Each instance gets its own holder object under the UI panel, placed at the world position,
	/// so the prefab's layout stays relative to that point. It returns null when the name is empty
	/// or the prefab is missing.
	/// </summary>
	SeqTurn CreateResource(Vector3 pos, string resFormat, string prefabName, Action<GameObject> mod = null) {
		if (prefabName.IsNotEmpty()) {
			prefabName = prefabName.ToLower ();
			var path = string.Format(resFormat, prefabName);
			var res = Resources.Load<GameObject> (path);
			if (res != null) {
				var hitTextParent = new GameObject (prefabName);
				hitTextParent.transform.SetParent (uiPanel.transform, false);
				hitTextParent.transform.position = pos;
				// The instance is set up by mod, then hidden, and only shown when the returned
				// TimeOutTurn fires with its 0.5 argument.
				var o = res.InstantiateEx (hitTextParent.transform);
				mod.Call (o);
				o.SetActive (false);
				return new TimeOutTurn (() => {
					o.SetActive (true);
				}, 0.5f);
			} else {
				log.Warn ("Missing resources: {0}", path);
				return null;
			}
		} else {
			log.Warn ("null prefab");
			return null;
		}
	}

	public SeqTurn CreateTextEffect(Vector3 pos, string textType, int val) {
		// Every failure path returns an empty ActionTurn instead of null, so callers can always
		// chain the result. Only the row's first hit text is used.
		if (textType.IsNotEmpty()) {
			var bte = Singleton<BattleEffectTable>.Instance.GetRow(textType.ToLower());
			if (bte != null) {
				var hitText = bte.GetHitText (0);
				if (hitText != null) {
					return CreateHitText(pos, hitText, val);
				} else {
					log.Warn ("'{0}' text description is missing in skill_effect.csv ", textType);
					return new ActionTurn(() => {  });
				}
			} else {
				log.Warn ("No text '{0}' is specified in skill_effect.csv", textType);
				return new ActionTurn(() => {  });
			}
		} else {
			return new ActionTurn(() => {  });
		}
	}

	/**
	 * @param text parameter가 숫자인 hit_text/* asset 명
	 */
	public SeqTurn CreateNumberTextEffect(Vector3 pos, string prefabName, int val) {
		// Unlike CreateHitText, the label shows only the number, for example "150".
		return CreateResource (pos, HIT_TEXT, prefabName.ToLower(), (o)=>{ 
			var label = o.GetComponentInChildrenEx<UILabel> ();
			label.SetText (val.ToString ());
		});
	}

	public SeqTurn CreateHitText(Vector3 pos, BattleHitText hitText, int val = 0) {
		return CreateResource (pos, HIT_TEXT, hitText.prefab, (o)=>{ 
			var label = o.GetComponentInChildrenEx<UILabel> ();
			// A non-zero value is appended after the localized text with a space; a value of 0
			// shows the text alone.
			if (val != 0) {
				label.SetText (string.Format("{0} {1}", Message.Get(hitText.text), val));
			} else {
				label.SetText (Message.Get(hitText.text));
			}
		});
	}
}
