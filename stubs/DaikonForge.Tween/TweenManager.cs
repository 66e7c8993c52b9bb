// Replacement for DaikonForge Tween's TweenManager: a hidden object kept across scenes whose
// Update steps every playing tween by the engine's Time.deltaTime.
using System.Collections.Generic;
using UnityEngine;

namespace DaikonForge.Tween
{
	public class TweenManager : MonoBehaviour
	{
		static TweenManager instance;

		readonly List<TweenBase> playing = new List<TweenBase>();

		public static TweenManager Instance {
			get {
				if (instance == null) {
					GameObject go = new GameObject("TweenManager");
					Object.DontDestroyOnLoad(go);
					instance = go.AddComponent<TweenManager>();
				}
				return instance;
			}
		}

		internal void Register(TweenBase tween) {
			if (!playing.Contains(tween)) {
				playing.Add(tween);
			}
		}

		internal void Unregister(TweenBase tween) {
			playing.Remove(tween);
		}

		/// <summary>Stops every playing tween.</summary>
		public void Stop() {
			foreach (TweenBase tween in playing.ToArray()) {
				tween.Stop();
			}
			playing.Clear();
		}

		void Update() {
			float deltaTime = Time.deltaTime;
			foreach (TweenBase tween in playing.ToArray()) {
				if (!tween.Step(deltaTime)) {
					playing.Remove(tween);
				}
			}
		}

		void OnDestroy() {
			if (instance == this) {
				instance = null;
			}
		}
	}
}
