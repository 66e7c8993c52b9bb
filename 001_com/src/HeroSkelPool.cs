/*
 * Supplies hero, guard and trap skeletons by type and reuses them where it can. Get first takes an
 * idle one from the pool, then clones a matching skeleton registered in all, and otherwise loads
 * the asset from the CDN and instantiates it under this object. Put returns a skeleton to the
 * pool, keeping one idle copy per type and trimming to CAPACITY1.
 */
using UnityEngine;
using valvanor.unicore;
using valvanor.anim;
using System.Collections.Generic;
using System;
using valvanor.log;
using com.evlalix.network;

public class HeroSkelPool : SingletonBehaviour<HeroSkelPool>, IDisposable {
	public const int CAPACITY1 = 50;
    public const string HERO_URL = "${CDN}/res/download/hero_skel/{0}.asset";
    public const string GUARD_URL = "${CDN}/res/download/city_bg/guard/{0}.asset";
    public const string TRAP_URL = "${CDN}/res/download/city_bg/trap/{0}.asset";
    public const string GUARDIAN = "guard";
    public const string TRAP = "trap";

    /// <summary>
    /// Idle, deactivated skeletons waiting for reuse, oldest first, because Resize evicts from the
    /// front.
    /// </summary>
    private List<HeroSkeleton> pool = new List<HeroSkeleton>(CAPACITY1);
	/// <summary>
	/// Skeletons registered through Add and Remove; GetAny clones a match from here when the pool
	/// has none.
	/// </summary>
	private List<HeroSkeleton> all = new List<HeroSkeleton>();
	public static readonly Loggerx log = LogManager.GetLogger(typeof(HeroSkelPool));

	protected override void AwakeImpl () {
	}
	
	protected override void OnDestroyImpl () {
	}
	
	public void Get(string heroType, bool asyncHint, Action<HeroSkeleton> callback){
		heroType = MsgBattleReportEx.ReplaceMissingHero(heroType);
		// A type that comes back empty after replacement reports null through the callback and
		// loads nothing.
		if(heroType.IsEmpty()){
			callback.Call<HeroSkeleton>(null);
		} else {		
			HeroSkeleton skel = GetAny(heroType);
			if(skel != null){
				skel.Init ();
				callback.Call<HeroSkeleton>(skel);
			}	else {
				string heroUrl = GetSpineUrl(heroType);
				Cdn.Cache.GetAsset<GameObject> (heroUrl, delegate(GameObject o) {
					if (o != null) {
						HeroSkeleton skel2 = HeroSkeleton.Create (o.InstantiateEx (this.transform), heroType);
						skel2.Init ();
						callback.Call<HeroSkeleton>(skel2);
					} else {
						log.Error("Can't access hero skeleton '{0}' ({1})", heroType, heroUrl);
						callback.Call<HeroSkeleton>(null);
					}
				}, asyncHint);
			}
		}
	}

    private string GetSpineUrl(string spineType) {
        // The prefix picks the folder: "guard" types use GUARD_URL, "trap" types use TRAP_URL and
        // anything else uses the hero path.
        if (spineType.StartsWith(GUARDIAN)) {
            return Cdn.ReplaceVariable(GUARD_URL, spineType);
        } else if (spineType.StartsWith(TRAP)) {
            return Cdn.ReplaceVariable(TRAP_URL, spineType);
        } else {
            return Cdn.ReplaceVariable(HERO_URL, spineType);
        }
    }

	private HeroSkeleton GetAny(string heroType){
		HeroSkeleton skel;
		skel = Pop (pool, heroType);
		if(skel != null){
			return skel;
		}		
		foreach(var s in all){
			// This match is case-sensitive, unlike Pop and Peek.
			if(s.heroType == heroType){
				return s.Clone ();
			}
		}
		return null;
	}
	
	private HeroSkeleton Pop(List<HeroSkeleton> pool, string heroType){
		for(int i=0;i<pool.Count;++i){
			var skel = pool[i];
			if(skel.heroType.EqualsIgnoreCase(heroType)){
				pool.RemoveAt (i);
				return skel;
			}
		}
		return null;
	}
	
	private HeroSkeleton Peek(List<HeroSkeleton> pool, string heroType){
		for(int i=0;i<pool.Count;++i){
			var skel = pool[i];
			if(skel.heroType.EqualsIgnoreCase(heroType)){
				return skel;
			}
		}
		return null;
	}
	
	public void Add(HeroSkeleton o){
		all.Add (o);
	}
	
	public void Remove(HeroSkeleton o){
		all.Remove(o);
	}
	
	public void Put(HeroSkeleton o){
		o.Reset();
            o.SetParent(transform);
            o.SetActive(false);
			// A second idle copy of the same type is disposed instead of pooled.
			if(Peek(pool, o.heroType) == null) {
            	pool.Add(o);
            	Resize();
			} else {
				o.Dispose();
			}
	}

	public void Resize(){
		Resize (pool, CAPACITY1);
	}

    private void Resize(List<HeroSkeleton> pool, int capacity) {
		// With 53 pooled and capacity 50, the three oldest entries are disposed and removed.
		int deleteCount = pool.Count - capacity;
		if(deleteCount > 0){
			for(int i=0;i<deleteCount;++i){
				var skel = pool[i];
				skel.Dispose();
			}
			pool.RemoveRange(0, deleteCount);
		}
    }

    public void Preload(string hero, bool asyncHint, Action callback=null){
		// Goes through the singleton instance; the callback runs whether or not a skeleton loaded.
		SingletonBehaviour<HeroSkelPool>.Instance.Get(hero, asyncHint, delegate(HeroSkeleton obj) {
			if(obj != null){
				Put(obj);
			}
			callback.Call();
		});
	}

    public void Preload(IEnumerable<string> heroes, Action callback=null){
		Sequence seq = new Sequence(true);
		// Failed loads are skipped, and each loaded skeleton is collected, then pooled by the
		// final step, where Put keeps one per type.
		var loaded = new List<HeroSkeleton>();
		foreach(var hid in heroes) {
			seq.AddConcurrent(c=> {
				Get(hid, false, delegate(HeroSkeleton obj) {
					if(obj != null){
						loaded.Add (obj);
					}
					c.Call();
				});
			});
		}
		seq.Add(delegate () { 
			foreach(var obj in loaded){
				Put(obj);
			}
		});
		seq.Play(callback);
	}
	
	public void Dispose(){
		// Disposes only the idle pooled skeletons and leaves those in all untouched.
		Dispose(this.pool);
	}
	
	private void Dispose(List<HeroSkeleton> pool){
		foreach(var skel in pool){
			skel.Dispose();
		}
		pool.Clear();
	}
}
