/*
 * Queues text lines and plays them one at a time through a single animation, removing each line
 * after its animation finishes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 레이블 업 효과
/// </summary>
public class LabelUpEft : MonoBehaviour {
	public Animation equip_anim;
	public UILabel equip_desc;
	List<String> data;

	/// <summary>
	/// Empties the queue and hides the animation object.
	/// </summary>
	public void Init() {
		if (data != null) {
			data.Clear();
		}
		equip_anim.gameObject.SetActive (false);
	}

	public void Add(string text) {
		if (data == null) {
			data = new List<string>();
		}
		data.Add(text);
	}

	/**
	 * del 재생 후 애니메이션 끄고 초기화할것인지?
	 */
	public void Play(bool del = true, Action callback = null) {
		// Each run shows the first queued line, and the animation's completion removes it and
		// calls Play again. When the queue is empty it hides the object only if del is true, then
		// runs callback.
		equip_anim.gameObject.SetActive (true);
		if (data != null && data.Count > 0) {
			var tt = data.Get(0);
			equip_desc.SetText (tt);

			equip_anim.Rewind ();
			equip_anim.PlayEx ((p) => {
				data.Remove(tt);
				Play(del, callback);
			});

		} else {
			if(del) {
				equip_anim.gameObject.SetActive (false);
			}

			if(callback != null) {
				callback.Call();
			}
		}
	}
}
