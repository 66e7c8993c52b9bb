/*
 * Loads hero skeletons into a fixed array of slot views. A bulk load runs through a Sequence that
 * is stopped and replaced on each call, and it puts card i into slot i. A single load goes to the
 * given slot or to an empty one. After each load finishes, every loaded view re-applies its
 * sorting order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.anim;

public class HeroPartyView : MonoBehaviour {
	public HeroSkeletonView[] skelViews;
	public bool flipX = true;
	Sequence seq;

	public int  Count{ get { return skelViews.Length; } }

	public void SetHeroes(List<MsgHero> heroes) {
		SetHeroes (heroes.ConvertAll<string> ((MsgHero h) => { return h.Card_id; }));
	}

	public void SetHero(MsgHero hero, int slotIdx = -1, Action<HeroSkeleton> callback = null) {
		SetHero (hero.Card_id, slotIdx, callback);
	}

	public void SetHeroes(List<string> cardIds) {
		// A running sequence is stopped and cleared first, so loads queued by an older call do not
		// continue after the new party starts.
		if (seq != null) {
			seq.Stop ();
			seq.ClearSequence ();
		}
		seq = new Sequence (true);
		for (int i = 0; i < cardIds.Count; ++i) {
			int slotIdx = i;
			string cardId = cardIds [i];
			seq.AddConcurrent ((c) => {
				SetHero (cardId, slotIdx);
			});
		}
		seq.Play ();
	}

	public void SetHero(string cardId, int slotIdx = -1, Action<HeroSkeleton> callback = null) {
		// An explicit slot past the array end, or one holding a null view, is ignored; a negative
		// index means pick a slot automatically.
		if (slotIdx >= 0) {
			if (slotIdx >= skelViews.Length || skelViews [slotIdx] == null) {
				return;
			}
		}
		if (slotIdx < 0) slotIdx = GetEmptyIndex ();
		if (skelViews [slotIdx] != null) {
			skelViews[slotIdx].FlipX(flipX);
			skelViews [slotIdx].Load (cardId, true, (HeroSkeleton skel) => {
				UpdateRenderQueue ();
				callback.Call(skel);
			});
		}
	}

	public void Release() {
		for (int i = 0; i < skelViews.Length; ++i) {
			if (skelViews [i] != null) {
				skelViews [i].Release ();
			}
		}
	}

	void UpdateRenderQueue() {
		for (int i = 0; i < skelViews.Length; ++i) {
			if (skelViews [i] != null && skelViews [i].IsLoaded ()) {
				skelViews [i].SetSortingOrder ();
			}
		}
	}

	public int GetSkelIndex(HeroSkeletonView skel) {
		if (skelViews.IsEmpty ()) {
			return -1;
		}
		return skelViews.FindIndex (skel);
	}

	public HeroSkeletonView GetSkelView(int index) {
		if(skelViews.Length <= index) {
			return null;
		}
		return skelViews [index];
	}

	public int GetEmptyIndex() {
		int idx = skelViews.FindIndex ((HeroSkeletonView view) => {
			return view.IsEmpty();
		});
		// When no view is empty the last slot is reused; for example, three full slots give index
		// 2.
		return idx < 0 ? skelViews.Length - 1 : idx;
	}

	void OnDisable() {
		if (seq != null) {
			if (seq.IsPlaying ()) {
				seq.Stop ();
			}
		}
	}
}
