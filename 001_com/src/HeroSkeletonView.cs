/*
 * Shows one hero's Spine skeleton inside a UI hierarchy, next to name, nick, level and grade
 * labels. Load borrows a HeroSkeleton from HeroSkelPool for a hero type, parents it under the root
 * and plays or samples idle, and Release returns it. A load counter sends back to the pool any
 * skeleton that arrives after a newer Load or Release. Sorting order and render queue come from an
 * upper UIPanel or the nearest parent UIPanel. They are recomputed on "depth.changed" and in each
 * Update until a computation succeeds. Clicks go to callbacks and may play a random clip that
 * returns to idle.
 */
using UnityEngine;
using UnityEngine.Events;
using com.evlalix.fsm;
using valvanor.log;

public class HeroSkeletonView : IReleasable {
    public static readonly Loggerx log = LogManager.GetLogger(typeof(HeroSkeletonView));

    public bool flipX;
    public Transform root;
	/// <summary>
	/// When false, or when the power-save setting is on, a loaded skeleton is posed at IDLE frame
	/// zero and stopped instead of looping.
	/// </summary>
	public bool playOnLoad = true;
	public bool randomPlayOnClick = true;
	public event System.Action clickCallback;
	public event System.Action doubleClickCallback;
	public UIEventTrigger trigger;
    public UILabel heroNick;
    public UILabel heroName;
    public UILabel heroNameNick;
    public UILabel heroLevel;
    public HeroGradeView grade;
	/// <summary>
	/// When true and Time.timeScale is 0, Update advances the skeleton by unscaled delta time, so
	/// it keeps animating while the game is paused.
	/// </summary>
	public bool ignoreScale;
	/// <summary>
	/// Added to the panel sorting order: with upperPanel order 10 the skeleton gets 9, and with a
	/// parent panel at order 4 it gets 5.
	/// </summary>
	public int sortingOrderDelta = -1;
	public int sortingOrderDelta_noPanel = 1;
	public UIPanel upperPanel;
	UIPanel parentPanel;
    string heroType;
    HeroSkeleton skel;
	public string sortingLayerName;
	/// <summary>
	/// Stays true until SetSortingOrder finds a positive render queue; it is set again on enable
	/// and after each load.
	/// </summary>
	bool initRenderOrder;
	/// <summary>
	/// Recorded in Awake and used as the base for SetScale.
	/// </summary>
	Vector3 initialScale;

	/// <summary>
	/// Destroys every SkeletonAnimation under this view except the current skeleton's; while skel
	/// is null, every one found is destroyed.
	/// </summary>
	void Awake() {
		initialScale = transform.localScale;
		var list = GetComponentsInChildren<SkeletonAnimation>();
		foreach (var s in list) {
			if (skel == null || s != skel.GetSkel()) {
				s.gameObject.DestroyEx();
			}
		}
    }

	void Start() {
		// just for find and add
		ReleasablePool.FindAndAdd(this);
	}

	void OnDestroy() {
		ReleasablePool.FindAndRemove(this);
	}

	void OnEnable() {
		this.initRenderOrder = true;
		EventComponent.RegisterListener("depth.changed", SetSortingOrder);
		if (trigger != null) {
			EventDelegate.Add(trigger.onClick, OnClickHero);
			EventDelegate.Add(trigger.onDoubleClick, OnDoubleClickHero);
		}
    }

	/// <summary>
	/// Drops the cached parent panel, so SetSortingOrder searches for it again after the view is
	/// re-enabled.
	/// </summary>
	void OnDisable() {
		if (parentPanel != null) {
			parentPanel = null;
		}
		EventComponent.DeregisterListener("depth.changed", SetSortingOrder);
    }

	/// <summary>
	/// Incremented by every fresh Load and every Release; a pool callback compares it with the
	/// value captured at request time to tell whether it is still the latest request.
	/// </summary>
	uint loadCount;

	void Update() {
		if (skel == null) {
			return;
		}
		if (initRenderOrder) {
			SetSortingOrder();
		}
		if (Time.timeScale == 0 && ignoreScale) {
			skel.UpdateTime(Time.unscaledDeltaTime);
		}
	}

	public bool ExistAnim(string animName) {
		if (skel == null) {
			return false;
		}
		return skel.IsExistAnim(animName);
	}

	public Transform GetRoot() {
		if (root == null) {
			root = transform;
		}
		return root;
	}

	public void SetAlpha(float alpha) {
		if (skel != null) {
			Color c = Color.white;
			c.a = alpha;
			skel.SetColor(c);
		}
	}

	public void SetColor(Color c, float duration = 0) {
		if (skel != null) {
			if (duration > 0) {
				skel.SetColor(c, duration, 2);
			} else {
				skel.SetColor(c);
			}
		}
	}

    public void FlipX(bool flipX) {
		this.flipX = flipX;
		if (skel != null) {
			skel.FlipX(flipX);
		}
    }

    public void Scale(Vector3 localScale) {
        GetRoot().localScale = localScale;
    }

    public void SetScale(float scale) {
		transform.localScale = initialScale * scale;
    }

    public string GetHeroType() {
        return heroType;
    }

    public bool IsEmpty() {
        return GetHeroType().IsEmpty();
    }

	public void Load(MsgHero hero, System.Action<HeroSkeleton> loadCallback = null) {
		Load(hero, true, loadCallback);
	}

	/// <summary>
	/// A null hero releases the current skeleton and calls back with null. Otherwise the labels are
	/// filled and loading goes on by Card_id.
	/// </summary>
	public void Load(MsgHero hero, bool async, System.Action<HeroSkeleton> loadCallback) {
        if (hero != null) {
            if (grade != null) {
                grade.SetGradeVillain(hero.Grade, hero.Villain_grade);
            }
			heroName.SetText(hero.Name);
			heroNick.SetText(hero.Nick);
			heroNameNick.SetText("[DCE2A7]{0}[-]   {1}", hero.Nick, hero.Name);
			heroLevel.SetLevel(hero.Level);
			Load(hero.Card_id, async, loadCallback);
        } else {
            Release();
			loadCallback.Call(null);
        }
    }

	/// <summary>
	/// Loading the same type again while its skeleton is present calls back with it and does
	/// nothing else. Example: Load("A") gets id 1 and Load("B") gets id 2; if A arrives later it
	/// sees 2 ≠ 1 and goes back to the pool. loadCallback still receives s, even a stale one
	/// already returned.
	/// </summary>
	public void Load(string hType, bool async = true, System.Action<HeroSkeleton> loadCallback = null) {
		if (heroType.EqualsIgnoreCase(hType) && skel != null) {
			loadCallback.Call(skel);
			return;
		}
        Release();
        this.heroType = hType;
        loadCount++;
		var id = loadCount;
 		SingletonBehaviour<HeroSkelPool>.Instance.Get(hType, async, s => {
            if (s != null) {
				if (loadCount == id && heroType != null) {
					log.Info("Create {0}", hType);
					this.skel = s;
					this.initRenderOrder = true;
					s.FlipX(flipX);
					if (sortingLayerName.IsNotEmpty()) {
						s.GetRenderer().sortingLayerName = sortingLayerName;
					}
					if (playOnLoad && !PrefId.SETTING_POWER_SAVE.GetBool()) {
						s.PlayClip(AnimId.IDLE, true);
					} else {
						s.Sample(AnimId.IDLE, 0);
						s.StopClip();
					}
					SetSortingOrder();
					s.SetParent(GetRoot());
					// Hides before showing, because ShowIdleEffect returns early while particles
					// from an earlier show remain.
					s.HideIdleEffect();
					// Scales the idle particles by the root's x scale only.
					s.ShowIdleEffect(GetRoot().transform.localScale.x);
				} else {
					SingletonBehaviour<HeroSkelPool>.Instance.Put(s);
					log.Info("Release {0} to pool", hType);
				}
            }
            loadCallback.Call(s);
        });
    }

    void OnClickHero() {
		if (skel == null) {
			return;
		}
		if (clickCallback != null) {
			clickCallback();
		}
		if (this.randomPlayOnClick) {
			RandomPlay();
		}
	}

	void OnDoubleClickHero() {
		if (skel == null) {
			return;
		}
		if (doubleClickCallback != null) {
			doubleClickCallback();
		}
    }

	/// <summary>
	/// With an active upperPanel it uses that panel's minimum render queue minus one and returns,
	/// even if nothing was applied. Otherwise it uses the nearest parent UIPanel's maximum queue;
	/// e.g. queue 3005 at order 4 gives queue 3005, order 5. A queue of zero or less, or no
	/// skeleton, leaves initRenderOrder set so Update retries.
	/// </summary>
	public void SetSortingOrder() {
		if (upperPanel != null && upperPanel.isActiveAndEnabled) {
			int renderQueue = upperPanel.GetMinRenderQueue();
			if (renderQueue > 0 && skel != null) {
				string layerName;
				if (sortingLayerName.IsNotEmpty()) {
					layerName = sortingLayerName;
				} else {
					layerName = upperPanel.sortingLayerName;
				}
				skel.SetRenderOrder(layerName, upperPanel.sortingOrder + this.sortingOrderDelta, renderQueue - 1);
				initRenderOrder = false;
			}
			return;
		}
		if (parentPanel == null) {
			parentPanel = this.gameObject.GetComponentInParentEx<UIPanel>();
		}
		if (parentPanel == null) {
			return;
		}
		int queue = parentPanel.GetMaxRenderQueue();
		if (queue > 0 && skel != null) {
			string layerName;
			if (sortingLayerName.IsNotEmpty()) {
				layerName = sortingLayerName;
			} else {
				layerName = parentPanel.sortingLayerName;
			}
			skel.SetRenderOrder(layerName, parentPanel.sortingOrder+ this.sortingOrderDelta_noPanel, queue);
			initRenderOrder = false;
		}
    }

	/// <summary>
	/// Setting heroType to null and incrementing loadCount both make any pending pool callback
	/// return its skeleton instead of adopting it.
	/// </summary>
	public override void Release() {
        if (skel != null) {
			log.Info("Release {0} to pool", GetHeroType());
			SingletonBehaviour<HeroSkelPool>.Instance.Put(skel);
            skel = null;
        }  
		heroType = null;
		loadCount++;
    }

    /// <summary>
    /// Does not restart a clip that is already current and playing on track 0, but calls the
    /// callback at once. The callback is also called when no skeleton is loaded.
    /// </summary>
    public void PlayClip(string clipName, bool loop, System.Action callback = null) {
        if (skel == null) {
            log.Warn(this, "skeleton is not set");
			callback.Call();
			return;
        }
		if (skel.GetCurAnimName() != clipName || !skel.IsPlaying()) {
			skel.PlayClip(clipName, loop, callback, null);
		} else {
			callback.Call();
		}
    }

	public bool IsLoaded()
	{
		return skel != null;
	}

    public void Stop() {
        if (skel != null) {
            skel.StopClip();
        }
    }

	public HeroSkeleton GetSkeleton() {
		return skel;
	}

    /// <summary>
    /// Uses cumulative thresholds on Random.value: up to 0.4 gives ATTACK, up to 0.8 SKILL, up to
    /// 0.9 VICTORY, and the rest DIE; 0.85, for example, picks VICTORY. When the clip ends it
    /// resets the pose and loops IDLE, provided a skeleton is still loaded.
    /// </summary>
    public void RandomPlay() {
		if (skel == null) {
			return;
		}
        skel.FlipX(flipX);
        string animName = AnimId.IDLE;
        string[] animNames = new string[] {
            AnimId.ATTACK, AnimId.SKILL, AnimId.VICTORY, AnimId.DIE
        };
        float[] rates = new float[] { 0.4f, 0.8f, 0.9f, 1f };
        float rand = Random.value;
        for (int i = 0; i < rates.Length; i++) {
            if (rand <= rates[i]) {
                animName = animNames[i];
                break;
            }
        }
        skel.ResetPose();
        skel.PlayClip(animName, false, () => {
			if (skel != null) {
				skel.ResetPose();
				PlayClip(AnimId.IDLE, true);
			}
        });
    }

    /// <summary>
    /// Returns an empty string when no skeleton is loaded.
    /// </summary>
    public string GetCurAnimName() {
        if (skel == null) {
            return string.Empty;
        }
        return skel.GetCurAnimName();
    }
}
