/*
 * Wraps a Spine SkeletonAnimation for one hero type and gives callers control of clips, pose,
 * colour, bone lookup, render ordering and idle particle effects. Create fills the fields,
 * including a SpineAnimHandler that owns clip callbacks and event listeners. Init restores the
 * setup pose and the recorded slot colours, and the clip methods drive the skeleton through that
 * handler. Idle effect data comes from the hero skill table and becomes particles on bones once
 * preloaded, and render order changes are passed on to those particles with their depth offset.
 * Each instance joins HeroSkelPool on Awake and leaves it on OnDestroy.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.effect;
using com.evlalix.fsm;
using valvanor.log;

public class HeroSkeleton : MonoBehaviour, IDisposable {
    public static readonly Loggerx log = LogManager.GetLogger(typeof(HeroSkeleton));
    private SkeletonAnimation skel;
    public string heroType;
	private SpineAnimHandler anim;
	/// <summary>
	/// Particles spawned by ShowIdleEffect; while this list is non-empty a second ShowIdleEffect
	/// does nothing, until HideIdleEffect clears it.
	/// </summary>
	List<ParticleElement> idleParticles;
	/// <summary>
	/// Effect data from the skill table; it stays null when the table has no skill for the type or
	/// after ReleaseIdleEffects, and ShowIdleEffect then does nothing.
	/// </summary>
	BattleEffectData[] idleEffects;
	Collider2D collider;
	/// <summary>
	/// Per-slot colours recorded by the first Init, with entry i belonging to slot i; later Init
	/// calls and every PlayClip write them back.
	/// </summary>
	Color[] idleColors;

	/// <summary>
	/// Cache from bone name to the Transform found by depth-first search; misses are stored as null
	/// too, so each name is searched only once.
	/// </summary>
	Dictionary<string, Transform> bones;

    /// <summary>
    /// Gets the HeroSkeleton component on obj through GetComponentEx, binds the SkeletonAnimation
    /// on the same object and gives it a new handler. Idle effects are looked up for every type
    /// except LEG_HC_0003, which is compared case-insensitively.
    /// </summary>
    public static HeroSkeleton Create(GameObject obj, string heroType) {
        obj.name = "hero";
        HeroSkeleton hero = obj.GetComponentEx<HeroSkeleton>();
        hero.skel = obj.GetComponent<SkeletonAnimation>();
        hero.heroType = heroType;
		hero.anim = new SpineAnimHandler();
		if (heroType.EqualsIgnoreCase("LEG_HC_0003")) {
			// do nothing
		} else {
        	hero.SetIdleEffects();
		}
        return hero;
    }

    void Awake() {
		SingletonBehaviour<HeroSkelPool>.Inst.Add(this);
    }

    public void SetIdleEffects() {
		BattleHeroSkill skill = Singleton<BattleHeroSkillTable>.Instance.GetSkill(heroType);
		if (skill != null) {
			this.idleEffects = skill.GetIdleEffects();
		}
    }

    public void ReleaseIdleEffects() {
		this.idleEffects = null;
    }

    /// <summary>
    /// Needs skel, so it must run after Create. It samples IDLE at time zero, or the first
    /// animation in the skeleton data if IDLE is absent. The first call records slot colours; later
    /// calls reset the tint to white and reapply the recorded colours, which undoes any tint
    /// applied since.
    /// </summary>
    public void Init() {
		skel.gameObject.SetActive(true);
		skel.enabled = true;
        ResetPose();
		skel.timeScale = 1;
		// 포즈를 IDLE로 유지
		string animName = AnimId.IDLE;
		if (skel.GetAnimation(AnimId.IDLE) == null) {
			animName = skel.skeleton.Data.Animations[0].Name;
		}
		skel.Sample(animName, 0);
		// save color
		if (idleColors == null) {
			idleColors = new Color[skel.skeleton.Slots.Count];
			for (int i = 0; i < idleColors.Length; ++i) {
				idleColors[i] = new Color(skel.skeleton.Slots[i].R, skel.skeleton.Slots[i].G, skel.skeleton.Slots[i].B, skel.skeleton.Slots[i].A);
			}
		} else {
			skel.skeleton.SetColor(Color.white);
			SetIdleColor();
		}
		skel.ToNormalColor();
    }

	/// <summary>
	/// Assumes Init has already filled idleColors and that the slot count has not changed since
	/// then.
	/// </summary>
	void SetIdleColor() {
		for (int i = 0; i < this.idleColors.Length; ++i) {
			this.skel.skeleton.Slots[i].SetColor(this.idleColors[i]);
		}
	}

	public Transform transform {
		get { return skel.transform; }
	}

	public bool IsExistAnim(string animName) {
		return skel.GetAnimation(animName) != null;
	}

	public Renderer GetRenderer() {
		return skel.GetComponent<Renderer>();
	}

	public bool IsActive() {
		return skel.gameObject.activeSelf;
	}

	public void SetActive(bool active) {
		skel.gameObject.SetActive(active);
	}

    /// <summary>
    /// Stops clips and handler callbacks and releases idle particles before destroying the
    /// skeleton's object through DestroyEx. When built by Create, that object also holds this
    /// component.
    /// </summary>
    public void Dispose() {
        StopClip();
		HideIdleEffect();
        if (skel != null && skel.gameObject != null) {
            skel.gameObject.DestroyEx();
        }
        collider = null;
    }

	public void ResetPose() {
		if (skel == null || skel.Skeleton == null) {
			return;
		}
		skel.Skeleton.SetToSetupPose();
    }

	/// <summary>
	/// Restores the idle colours and passes both callbacks to the handler. It returns false only
	/// when skel is null; unlike the overload below, it neither fast-forwards nor removes the
	/// previous handler.
	/// </summary>
	public bool PlayClip(string clipName, bool loop, System.Action endCallback, System.Action completeCallback = null) {
        if (skel != null) {
			SetIdleColor();
            return anim.Play(skel, clipName, loop, endCallback, completeCallback);
        }
        return false;
	}
	
	/// <summary>
	/// Fast-forwards the current clip and removes the old handler first, so earlier callbacks do
	/// not fire for the new clip.
	/// </summary>
	public bool PlayClip(string clipName, bool loop = true) {
        if (skel != null) {
			skel.FastForward();
			anim.RemoveHandler();
			SetIdleColor();
            return anim.Play(skel, clipName, loop, null, null);
		}
		return false;
	}

	public void SetTimeScale(float timeScale) {
		skel.timeScale = timeScale;
	}

	public void Sample(string clipName, float time = 0f) {
		skel.Sample(clipName, time);
	}

	public void UpdateTime(float time) {
		skel.Update(time);
	}

	/// <summary>
	/// Checks only track 0. An entry counts as playing while Time is below EndTime; for example,
	/// Time 0.5 with EndTime 1.2 is playing.
	/// </summary>
	public bool IsPlaying() {
        if (skel == null) {
            return false;    
        }
		Spine.TrackEntry entry = skel.state.GetCurrent(0);
		if (entry == null) {
			return false;
		}
		return entry.Time < entry.EndTime;
	}

	public string GetCurAnimName() {
		return anim.GetCurAnimName();
	}

    public void FastFoward() {
        if (skel != null) {
			skel.FastForward();
        }
    }

    /// <summary>
    /// Handler callbacks and the handler itself are cleared even when skel is null.
    /// </summary>
    public void StopClip() {
        if (skel != null) {
            skel.StopClips();
        }
		anim.ClearCallback();
		anim.RemoveHandler();
	}
	
	public void SetEventListener(string eventName, SpineAnimHandler.EventListener listener) {
		anim.SetEventListener(eventName, listener);
	}

	public void RemoveEventListener(string eventName) {
		anim.RemoveEventListener(eventName);
	}


	public void ClearEventListeners() {
		anim.ClearEventListeners();
	}

	/// <summary>
	/// Turns boneId into a name with ToString. A missing bone is logged on every call and falls
	/// back to the BODY bone; if BODY is missing too, it returns the skeleton transform. Example:
	/// "HEAD" is missing, so it warns and calls GetBone(BODY), which returns that bone or
	/// skel.transform.
	/// </summary>
	public Transform GetBone(object boneId) {
		if (bones == null) {
			bones = new Dictionary<string, Transform>();
		}
		string boneName = boneId.ToString();
		if (!bones.ContainsKey(boneName)) {
			bones[boneName] = skel.transform.DepthFirstSearch(boneName);
		}
		Transform bone = bones[boneName];
		if (bone == null) {
			log.Warn("Missing bone {0} for {1}", boneId, heroType);
			if (boneId != BoneId.BODY) {
				return GetBone(BoneId.BODY);
			} else {
				bone = skel.transform;
			}
		}
		return bone;
    }

	/// <summary>
	/// GetBone already applies the BODY and skeleton-root fallbacks before this null check.
	/// </summary>
	public Vector3 GetBonePosition(string boneName) {
		Transform tr = GetBone(boneName);
		if (tr != null) {
			return tr.position;
		}
		log.Warn("Can't find {0}", boneName);
		return skel.transform.position;
	}

	/// <summary>
	/// Collects the particle URLs into a HashSet, so effects sharing a URL are preloaded once, then
	/// spawns one particle per effect entry at its bone in the preload callback. Sorting order and
	/// render queue are offset by info.depth; for example, renderer order 10 with depth 2 gives 12.
	/// The skel check covers a preload that finishes after the skeleton is gone.
	/// </summary>
	public void ShowIdleEffect(float scale) {
		if (idleEffects.IsNull() || idleParticles.IsNotEmpty()) {
			return;
		}
		HashSet<string> particleUrls = new HashSet<string>();
		foreach (BattleEffectData info in idleEffects) {
			particleUrls.Add(BattleEffectManager.GetParticleUrl(info.effect));
		}
		ParticleManager.Instance.Preload(particleUrls, () => {
			if (skel != null) {
				Renderer renderer = skel.GetComponent<Renderer>();
				foreach (BattleEffectData info in idleEffects) {
					Transform bone = GetBone(info.bone);
					ParticleElement particle = ParticleManager.Instance.GetParticle(BattleEffectManager.GetParticleUrl(info.effect));
					if (particle != null) {
						particle.gameObject.SetLayer(skel.gameObject.layer);
						// Keeping the effect data on the particle lets SetRenderOrder reapply its
						// depth later.
						particle.userObj = info;
						particle.ignoreParentRotation = true;
						// An unbounded duration keeps the particle alive until HideIdleEffect.
						particle.duration = float.MaxValue;
						particle.transform.SetParent(bone, false);
						particle.transform.localPosition = Vector3.zero;
						particle.SetScale(scale);
						particle.SetRenderLayer(renderer.sortingLayerName, renderer.sortingOrder + info.depth);
						particle.SetRenderQueue(renderer.material.renderQueue + info.depth);
						particle.Play(null);
						if (idleParticles == null) {
							idleParticles = new List<ParticleElement>();
						}
						this.idleParticles.Add(particle);
					} else {
						log.Warn("Idle Effect '{0}' missing", info.effect);
					}
				}
			}
		});
	}

	/// <summary>
	/// Sets a negative duration and the "Default" layer at order 0 before each release, then
	/// empties the list so ShowIdleEffect can run again.
	/// </summary>
	public void HideIdleEffect() {
		if (idleParticles.IsNotEmpty()) {
			foreach (ParticleElement particle in idleParticles) {
				if (particle != null) {
					particle.duration = -1;
					particle.SetRenderLayer("Default", 0);
					particle.Release();
				}
			}
			idleParticles.Clear();
		}
	}

	public void FlipX(bool flipX) {
		skel.skeleton.FlipX = flipX;
		// Refreshes bone world transforms at once, so bone positions read right after the flip
		// reflect it.
		skel.skeleton.UpdateWorldTransform();
	}

	public bool GetFlipX() {
		return skel.Skeleton.FlipX;
	}

	public void SetSortOrder(int sortOrder) {
		// Keeps the render queue of the last material while changing only the sorting order.
		SetRenderOrder("Default", sortOrder, skel.GetMaterials().GetLast().renderQueue);
	}

	public void SetRenderOrder(int sortOrder, int renderQueue) {
		SetRenderOrder("Default", sortOrder, renderQueue);
	}

	/// <summary>
	/// The layer name is applied only if non-empty, and every material gets the same queue before
	/// UpdateMaterials. Idle particles follow with their depth, e.g. order 5, queue 3000 and depth
	/// 1 give 6 and 3001.
	/// </summary>
	public void SetRenderOrder(string layerName, int sortOrder, int renderQueue) {
		Renderer renderer = skel.GetComponent<Renderer>();
		renderer.sortingOrder = sortOrder;
		if (layerName.IsNotEmpty()) {
			renderer.sortingLayerName = layerName;
		}
		foreach (Material mtr in skel.GetMaterials()) {
			mtr.renderQueue = renderQueue;
		}
		skel.UpdateMaterials();
		if (idleParticles.IsNotEmpty()) {
			foreach (ParticleElement p in idleParticles) {
				BattleEffectData info = p.userObj as BattleEffectData;
				p.SetRenderLayer(layerName, sortOrder + info.depth);
				p.SetRenderQueue(renderQueue + info.depth);
			}
		}
	}

	public int GetSortingOrder() {
		Renderer renderer = skel.GetComponent<Renderer>();
		return renderer.sortingOrder;
	}

	public void SetRenderLayer(string sortLayerName) {
		MeshRenderer renderer = skel.GetComponent<MeshRenderer>();
		if (renderer.IsNull()) {
			return;
		}
		if (sortLayerName.IsNotEmpty()) {
			renderer.sortingLayerName = sortLayerName;
		}
	}

	public void SetColor(Color c) {
		skel.SetColor(c);
	}

	public void SetColor(Color c, float duration, int loopCount = 2) {
		skel.SetColor(c, duration, loopCount);
	}

	public int GetEventCount(string clipName, string eventId) {
		return skel.GetEventCount(clipName, eventId);
	}

	public void SetLayer(int layer) {
		// Applies the layer to the skeleton object and each descendant the traversal visits.
		skel.transform.DepthFirstTraversal(t => {
			t.gameObject.layer = layer;
			return true;
		});
	}

	public bool CompareTag(Tag tag) {
		return skel.gameObject.CompareTag(tag.ToText());
	}

	/// <summary>
	/// Reparents with SetParentResetTransform, then gives the whole skeleton hierarchy the parent's
	/// layer.
	/// </summary>
	public void SetParent(Transform parent) {
		skel.transform.SetParentResetTransform(parent);
		int hudLayer = parent.gameObject.layer;
		skel.transform.DepthFirstTraversal(t => {
			t.gameObject.layer = hudLayer;
			return true;
		});
	}

	/// <summary>
	/// Stops clips, hides particles and, for LEG_HC_0003, drops the effect data. It also clears
	/// handler listeners and Spine state callbacks, resets colour, applies layer "bg5" with order 0
	/// and queue 3100, and deactivates. Exceptions are logged, not thrown.
	/// </summary>
	public void Reset() {
		try {
			StopClip();
			this.HideIdleEffect();
			if (heroType.EqualsIgnoreCase("LEG_HC_0003")) {
				this.ReleaseIdleEffects();
			}
			this.ClearEventListeners();
			this.skel.state.ClearCallbacks();
			skel.SetColor(Color.white);
			skel.ToNormalColor();
			SetRenderOrder("bg5", 0, 3100);
			SetActive(false);
		} catch (Exception e) {
			log.Error(null, e);
		}
	}

	/// <summary>
	/// While no Collider2D is found, the children are searched again on every call.
	/// </summary>
	public Collider2D GetCollider() {
		if (collider == null) {
			collider = skel.GetComponentInChildren<Collider2D>();
		}
		return collider;
	}

	public SkeletonAnimation GetSkel() {
		return skel;
	}

	public SkelPos GetSkelPos(string animId) {
		return new SkelPos(heroType, skel, animId);
	}
    
	public void ToGrayscale() {
		if (skel == null) {
			return;
		}
		skel.ToGrayscale();
	}

	public void ToNormalColor() {
		if (skel == null) {
			return;
		}
		skel.ToNormalColor();
	}

	/// <summary>
	/// Instantiates a copy of the skeleton object and wraps it with Create. It destroys any
	/// ParticleElement children copied along, including inactive ones, then calls Init and resets
	/// the SkeletonAnimation itself, not HeroSkeleton.Reset. The copy's Awake registers it with
	/// HeroSkelPool.
	/// </summary>
	public HeroSkeleton Clone() {
		HeroSkeleton hero = Create(skel.gameObject.InstantiateEx(), heroType);
		foreach (ParticleElement p in hero.skel.GetComponentsInChildren<ParticleElement>(true)) {
			p.gameObject.DestroyEx();
		}
		hero.Init();
		hero.skel.Reset();
		return hero;
	}

    void OnDestroy() {
		SingletonBehaviour<HeroSkelPool>.Inst.Remove(this);
    }

    public override string ToString() {
        return heroType;
    }
}
