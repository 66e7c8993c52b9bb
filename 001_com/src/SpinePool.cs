/*
 * Pools SkeletonAnimation objects by id. Get takes an idle element from the generational pool; if
 * there is none, it clones the skeleton of the first tracked element with that id. With no element
 * for the id it returns null, so the first skeleton for an id must come in through Put.
 */
using UnityEngine;
using valvanor.log;
using System.Collections.Generic;

public class SpinePool : SingletonBehaviour<SpinePool> {
	public static readonly Loggerx log = LogManager.GetLogger(typeof(SpinePool));
	GenerationalPool<SpinePoolElement> pool = new GenerationalPool<SpinePoolElement>(25, 5);
	/// <summary>
	/// Every element created, whether idle or lent out; it is used to find clone sources and to
	/// match returned skeletons.
	/// </summary>
	List<SpinePoolElement> all = new List<SpinePoolElement>();

	protected override void AwakeImpl() {
	}

	protected override void OnDestroyImpl() {
		Dispose();
	}

	public SkeletonAnimation Get(string id, Transform parent) {
		var e = pool.Get(id);
		if (e == null) {
			foreach (var o in all) {
				if (o.id == id) {
					var newSkel = o.skel.Clone();
					if (newSkel != null) {
						e = SpinePoolElement.Create(id, newSkel);
						all.Add(e);
						break;
					}
				}
			}
		}
		if (e != null) {
			var t = e.skel.transform;
			t.localPosition = Vector3.zero;
			t.SetParent(parent, false);
			return e.skel;
		} else {
			return null;
		}
	}

	/// <summary>
	/// Deactivates the skeleton and parks it under the pool. An untracked skeleton gets a new
	/// element first.
	/// </summary>
	public void Put(string id, SkeletonAnimation skel) {
		skel.SetActiveEx(false);
		skel.transform.localPosition = Vector3.zero;
		skel.transform.SetParent(transform, false);
		bool found = false;
		foreach (var e in all) {
			if (e.id == id && e.skel == skel) {
				pool.Release(e);
				found = true;
				break;
			}
		}
		if (!found) {
			var e = SpinePoolElement.Create(id, skel);
			all.Add(e);
			pool.Release(e);
		}
	}

	public void Resize() {
		pool.Resize();
	}
	
	public void Dispose() {
		pool.Dispose();
	}

	public void Remove(SpinePoolElement e) {
		all.Remove(e);
	}
}
