/*
 * Tags a pooled SkeletonAnimation with its id, which the pool reads through Id. Dispose and
 * OnDestroy both unregister the element from SpinePool, and Dispose also destroys the skeleton's
 * object.
 */
using UnityEngine;
using System;

public class SpinePoolElement : MonoBehaviour, IDisposable, IPoolElement {
	public SkeletonAnimation skel;
	public string id;

	public static SpinePoolElement Create(string id, SkeletonAnimation skel) {
		var e = skel.GetComponentEx<SpinePoolElement>();
		e.skel = skel;
		e.id = id;
		return e;
	}

    public void Init() {
    }

    public object Id {
        get { return this.id; }
    }

    public void Dispose() {
		SingletonBehaviour<SpinePool>.Inst.Remove(this);
		this.skel.gameObject.DestroyEx();
    }

	void OnDestroy() {
		SingletonBehaviour<SpinePool>.Inst.Remove(this);
	}
}
