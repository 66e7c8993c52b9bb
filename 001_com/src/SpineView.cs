/*
 * Shows one Spine skeleton under this object. The skeleton is taken from SpinePool or, failing
 * that, cloned from an asset fetched through Cdn.Cache, and Release hands it back to the pool.
 * Load records the url in current, which both short-circuits repeat loads and lets late asset
 * replies find out that they are stale. Once a skeleton is set up, the initRenderOrder flag makes
 * Update keep calling SetRenderOrder until the parent UIPanel yields a usable render queue, and
 * skeleton resets raise the flag again. Colour, flip and playback calls skip the skeleton when
 * there is none, and the playback calls log a warning.
 */
using UnityEngine;
using valvanor.log;
using System;
using valvanor.asset;

public class SpineView : IReleasable {
	public static readonly Loggerx log = LogManager.GetLogger(typeof(SpineView));
	public AssetRef assetRef;
	public bool autoSort = true;
	public int sortOrderDelta = 1;
	public bool flipX;
	public bool playOnLoad = true;
	public bool asyncHint;
	public string sortLayerName = "Default";

	SkeletonAnimation skel;
	string current;
    System.Action clickCallback;
    System.Action doubleClickCallback;
   
    MeshRenderer mesh_renderer = null;
    System.Action<SkeletonAnimation> loadCallback;
	
	void Start() {
        ReleasablePool.FindAndAdd(this);

	}

    void OnDestroy()
    {
        ReleasablePool.FindAndRemove(this);
    }

	void OnEnable() {
        // When assetRef is set, enabling reloads it; for an unchanged url with a skeleton present
        // this only takes the short path that reapplies the render order.
        if (!assetRef.IsEmpty())
        {
            Load(assetRef.GetActualPath(), (a) => SetRenderOrder());
        }
        if (Application.isEditor && Application.isPlaying) {
            this.RemoveEditorOnly();
        }
	}

    void RemoveEditorOnly()
    {
        // Only direct children tagged EditorOnly are destroyed; deeper descendants are not
        // visited.
        foreach (Transform i in transform)
        {
            if (i.CompareTag("EditorOnly"))
            {
                i.gameObject.DestroyEx();
            }
        }
    }

	public void SetAlpha(float alpha) {
		if(skel != null) {
			// Replaces any tint with white at the given alpha.
			var c = Color.white;
			c.a = alpha;
			skel.SetColor(c);
		}
	}

	public void ToGrayscale() {
		if(skel!=null) skel.ToGrayscale(); 
	}

	public void ToNormalColor() {
		if(skel!=null) skel.ToNormalColor();
	}

	public void SetColor(Color color, float dur=0, int loopCount=1) {
        if (skel != null) skel.SetColor(color, dur, loopCount);
	}

	public void FlipX(bool flipX) {
		this.flipX = flipX;
		if(skel != null) {
			skel.skeleton.FlipX = flipX;
			skel.skeleton.UpdateWorldTransform();
		}
	}

	public void Load(string url, Action<SkeletonAnimation> callback = null) {
        // Stored before the url check, so a repeat Load of a url whose asset is still in flight
        // swaps in this callback, and the pending reply fires it instead of the earlier one.
        loadCallback = callback;
		if (current == url) {
            if (skel != null) {
                SetRenderOrder();
                loadCallback.Call(skel);
                loadCallback = null;
            }
		} else {
            // Returns any previous skeleton to the pool under its old url before current changes.
            Release();
            current = url;
            skel = SpinePool.Instance.Get(current, transform);
            if (skel != null)
            {
                InitSkel(skel);
                loadCallback.Call(skel);
                loadCallback = null;
            }
            else
            {
                Cdn.Cache.GetAsset<GameObject>(url, (o) =>
                {
                    if (o != null)
                    {
                        // current may have moved on to another url, or been cleared by Release,
                        // while the fetch ran.
                        if (current == url)
                        {
                            skel = o.GetComponent<SkeletonAnimation>().Clone();
                            skel.transform.SetParent(transform, false);
                            InitSkel(skel);
                            loadCallback.Call(skel);
                        }
                        else
                        {
                            // A reply for an older url is dropped; the newer load keeps its callback.
                            return;
                        }
                    }
                    else
                    {
                        log.Warn("Can't access spine obj '{0}'", assetRef);
                        // Clearing current lets a later Load of the same url fetch again instead
                        // of taking the same-url path.
                        current = null;
                        loadCallback.Call(null);
                    }
                    // Cleared on every path that calls it so a stored callback never fires twice.
                    loadCallback = null;
                }, asyncHint);
            }
		}
	}

	void InitSkel(SkeletonAnimation s) {
		s.gameObject.SetActive(true);
		s.Skeleton.SetToSetupPose();
		s.gameObject.SetLayer(gameObject.layer);
		// With playOnLoad off or power saving on, the skeleton is posed at the start of IDLE and
		// stopped; otherwise IDLE loops, or the first animation loops when there is no IDLE.
		if (playOnLoad && !PrefId.SETTING_POWER_SAVE.GetBool(false)) {
			if (s.GetAnimation(AnimId.IDLE) != null) {
				s.PlayClip(AnimId.IDLE, true);
			} else {
				s.PlayClip(s.Skeleton.Data.animations[0].Name, true);
			}
		} else {
			s.Sample(AnimId.IDLE, 0);
			s.StopClips();
		}
		s.skeleton.SetColor(Color.white);
		FlipX(this.flipX);
		// Subscribes on the field skel, which both callers assign to s just before this call;
		// Release removes the handler.
		skel.OnReset += OnReset;
        initRenderOrder = true;
    }

    void OnReset(SkeletonRenderer r)
    {
        initRenderOrder = true;
    }

    bool initRenderOrder = false;
    void Update()
    {
        if (initRenderOrder && skel != null)
        {
            SetRenderOrder();
        }
    }

    public void SetRenderOrder() {
        if (!autoSort) return;
        if (skel == null) return;

        var panel = GetComponentInParent<UIPanel>();
        if (panel == null) return;
        var r = skel.GetComponent<MeshRenderer>();
        UpdateSortLayer(r);

        // With sortOrderDelta 1 and a panel maximum queue of 3005, the skeleton gets queue 3006
        // and sorting order panel+1; a negative delta counts down from the panel minimum instead.
        int renderQueue = (sortOrderDelta >= 0 ? panel.GetMaxRenderQueue() : panel.GetMinRenderQueue()) + sortOrderDelta;
        // Only a positive queue is applied and clears the flag; otherwise Update tries again next
        // frame.
        if (renderQueue > 0) {
            SetRenderOrder(panel.sortingOrder + sortOrderDelta, renderQueue);
            initRenderOrder = false;
        }
        mesh_renderer = r;
    }

	public void SetRenderOrder(int sortOrder, int renderQueue) {
		// Needs skel to be set. Every material of the skeleton gets the same queue before the
		// materials are refreshed.
		var r = skel.GetComponent<MeshRenderer>();
		r.sortingOrder = sortOrder;
		var materials = skel.GetMaterials();
		foreach(Material m in materials) {
			m.renderQueue = renderQueue;
		}
		skel.UpdateMaterials();
        UpdateSortLayer(r);
        mesh_renderer = r;
	}

	public void PlayClip(string clipName, bool loop, System.Action callback = null) {
        if (skel == null) {
            log.Warn(this, "skeleton is not set");
            return;
        }
        skel.PlayClip(clipName, loop, callback);
	}

	public void Stop() {
        if (skel == null) {
            log.Warn(this, "skeleton is not set");
            return;
        }
        skel.StopClips();
	}

    void UpdateSortLayer(MeshRenderer r)
    {
        // An empty name leaves the renderer's current sorting layer in place.
        if (sortLayerName.IsNotEmpty())
        {
            r.sortingLayerName = sortLayerName;
        }
    }

    public string GetCurrent() {
		return current;
	}

	// Clone the current skeleton
	public SkeletonAnimation CloneSkeleton() {
		if (skel != null) {
			return skel.Clone();
		}
		return null;
	}

	override public void Release() {
        if (skel != null) {
            skel.OnReset -= OnReset;
            skel.ToNormalColor();
			// Pooled under current, so current must still hold this skeleton's url here.
			SpinePool.Instance.Put(current, skel);
			skel = null;
		}
        StopAllCoroutines();
		// Clearing current makes the next Load of the same url fetch again rather than take the
		// same-url path.
		current = null;
	}

    public MeshRenderer GetRenderer()
    {
        // Null until SetRenderOrder has run for a skeleton.
        return mesh_renderer;
    }
}
