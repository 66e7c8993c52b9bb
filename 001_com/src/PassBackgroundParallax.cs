/*
 * Scrolls background layers endlessly. For each sprite in tex, Play builds a group holding two
 * clones side by side and tweens the group's x from 0 to minus the sprite width on loop. Per-layer
 * durations come from ExploreSceneConfig.bgPassDuration. The SetDur and SetSpeed methods change
 * those loops later, and Clear releases the tweens and destroys the groups.
 */
using System.Collections.Generic;
using UnityEngine;
using DaikonForge.Tween;
using valvanor.scene;
using System;
using valvanor.log;
using com.evlalix;

public class PassBackgroundParallax : MonoBehaviour {
	public UIBasicSprite[] tex;
	Tween<float>[] tween;
	Tween<float>[] accelTween;
	List<GameObject> children;

	public void Play() {
		// Calling Play again tears down the previous groups and tweens first.
		if (tween != null || accelTween != null || children.IsNotEmpty()) {
			Clear();
		}
		var target = tex.Find(t => t.mainTexture != null);
		// Nothing is built unless some layer has a texture assigned.
		if (target == null) return;
		var durs = ExploreSceneConfig.Instance.bgPassDuration;
		tween = new Tween<float>[tex.Length];
		accelTween = new Tween<float>[tex.Length];
		children = new List<GameObject>();
		for (int i = 0; i < tex.Length; i++) {
			var group = gameObject.CreateChild("bg_group");
			// The source is turned on before cloning so the clones start active. It is hidden
			// again once its clones exist.
			this.tex[i].SetActiveEx(true);
			var origin = GameObject.Instantiate(this.tex[i]) as UIBasicSprite;
			origin.transform.SetParent(group.transform, false);
			var copy = GameObject.Instantiate(origin) as UIBasicSprite;
			copy.transform.SetParent(group.transform, false);
			// The copy sits one sprite width to the right, so it fills the gap as the group slides
			// left.
			var localPosX = copy.transform.localPosition.x + origin.localSize.x;
			copy.transform.localPosition = new Vector3(localPosX, copy.transform.localPosition.y);

			UIBasicSprite origin2 = null;
			UIBasicSprite copy2 = null;
			// Cloud layers show the copy mirrored. A non-zero colour number from ExploreMapScene
			// adds a tinted, vertically mirrored pair below, stretched 1.5 times in y and drawn at
			// alpha 200/255.
			if (tex[i].name == "cloud") {
				copy.flip = UIBasicSprite.Flip.Horizontally;
				var colorNo = ExploreMapScene.GetColorNo();
				if (colorNo != 0) {
					origin2 = GameObject.Instantiate(origin) as UIBasicSprite;
					origin2.transform.SetParent(group.transform, false);
					origin2.transform.localPosition = new Vector3(origin.transform.localPosition.x, -copy.transform.localPosition.y);
					origin2.transform.localScale = new Vector3(1, -1.5f, 1);

					copy2 = GameObject.Instantiate(origin2) as UIBasicSprite;
					copy2.transform.SetParent(group.transform, false);
					localPosX = copy2.transform.localPosition.x + origin2.localSize.x;
					copy2.transform.localPosition = new Vector3(localPosX, -copy.transform.localPosition.y);
					copy2.transform.localScale = new Vector3(1, -1.5f, 1);
					copy2.flip = UIBasicSprite.Flip.Horizontally;

					var col = Color.white;
					if (Color.TryParseHexString("8E1212", out col)) {
						origin.color = col;
						copy.color = col;
					}
					if (Color.TryParseHexString("381D1D", out col)) {
						origin2.color = col;
						copy2.color = col;
						copy2.alpha = 200f/255f;
						origin2.alpha = 200f/255f;
					}
				}
			}

			this.tex[i].SetActiveEx(false);
			tween[i] = new Tween<float>().SetStartValue(0).SetEndValue(-tex[i].width).SetDuration(durs[i]).SetLoopType(TweenLoopType.Loop);
			tween[i].OnExecute((value) => group.transform.SetLocalPositionX(value));
			// At each loop the group snaps back by one width, putting origin where copy just was.
			// Swapping their flips keeps the visible image unchanged across that jump.
			tween[i].Play().OnLoopCompleted((t) => {
				var first = origin.flip;
				origin.flip = copy.flip;
				copy.flip = first;
				if (origin2 != null) {
					first = origin2.flip;
					origin2.flip = copy2.flip;
					copy2.flip = first;
				}
			});
			children.Add(group);
		}
	}

	public void SetDurForEach(float dur) {
		tween.ForEach(t => t.SetDuration(dur));
	}

	/// <summary>
	/// Sets the first durs.Length layers and leaves the rest untouched. More durations than tweens
	/// fails an assert instead.
	/// </summary>
	public void SetDurForEach(float[] durs) {
		if (tween.Length >= durs.Length) {
			for (int i=0; i<durs.Length; i++) {
				tween[i].SetDuration(durs[i]);
			}
		} else {
			Assert.Fail(this, "You try allocated durs that more than tweens");
		}
	}

	public void SetSpeed(float speed) {
		// Speed divides the current duration, so a 10 s loop at speed 2 becomes 5 s. A speed below
		// 1 slows it.
		tween.ForEach(t => t.SetDuration(t.Duration / speed));
	}

	public void SetSpeedSmooth(float speed, float time = 1f, EasingType easingType = EasingType.Linear, Action callback = null) {
		for (int i = 0; i < tween.Length; i++) {
			var targetDur = tween[i].Duration / speed;
			// A running speed change on the same layer is stopped before a new one replaces it.
			if (accelTween[i] != null) {
				accelTween[i].Stop();
			}
			// Eases the loop tween's Duration property from its current value to value/speed over
			// time seconds.
			accelTween[i] = tween[i].TweenProperty<float>("Duration").SetEasing(TweenEasingFunctions.GetFunction(easingType)).SetStartValue(tween[i].Duration).SetEndValue(targetDur).SetDuration(time);
			accelTween[i].Play().OnStopped(t => {
				// Every accel tween shares this captured callback and nulls it after use, so only
				// the first tween to stop fires it.
				if (callback != null) {
					callback.Call();
					callback = null;
				}
			});
		}
	}

	public void Clear() {
		if (tween != null) {
			tween.ForEachEx(t => t.Release());
		}
		if (accelTween != null) {
			accelTween.ForEachEx(t => t.Release());
		}
		if (children.IsNotEmpty()) {
			children.ForEachEx(go => go.DestroyEx());
			children.Clear();
		}
	}
}
