/*
 * Plays the object's Animation, then on completion releases the effect and invokes the callback.
 */
using UnityEngine;

public class MeshEffect : effect.ex.Effect {
	public Animation anim;

	void Awake(){
		if(anim==null)
			anim=GetComponent<Animation>();
	}

	public override void Play (System.Action callback){
		if(anim != null){
			effectId=name;
			anim.PlayEx(delegate(string c) {
				Release();
				if(callback != null)
					callback();
			});
		}
	}
}
