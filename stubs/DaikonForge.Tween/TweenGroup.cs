// Replacement for DaikonForge Tween's TweenGroup: plays its tweens one after another or all at
// once, and stops when the last of them has ended.
using System.Collections.Generic;

namespace DaikonForge.Tween
{
	public enum TweenGroupMode
	{
		Sequential,
		Concurrent,
		Sequence = Sequential,
		CONCURRENTLY = Concurrent
	}

	public class TweenGroup : TweenBase
	{
		readonly List<TweenBase> tweens = new List<TweenBase>();
		TweenGroupMode mode = TweenGroupMode.Sequential;
		int current;
		readonly List<TweenBase> running = new List<TweenBase>();

		public TweenGroup SetMode(TweenGroupMode mode) {
			this.mode = mode;
			return this;
		}

		public TweenGroup AppendTween(TweenBase tween) {
			tween.group = this;
			tweens.Add(tween);
			return this;
		}

		/// <summary>Adds a pause of the given seconds.</summary>
		public TweenGroup AppendDelay(float seconds) {
			return AppendTween(new Tween<float>().SetDuration(seconds));
		}

		public new TweenGroup Play() {
			base.Play();
			return this;
		}

		public new TweenGroup OnStopped(TweenCallback callback) {
			base.OnStopped(callback);
			return this;
		}

		public new TweenGroup OnStarted(TweenCallback callback) {
			base.OnStarted(callback);
			return this;
		}

		/// <summary>Stops the tweens still running, then the group.</summary>
		public override void Stop() {
			if (State != TweenState.Playing) {
				return;
			}
			foreach (TweenBase t in running.ToArray()) {
				t.Stop();
			}
			running.Clear();
			base.Stop();
		}

		public override void Rewind() {
			base.Rewind();
			for (int i = tweens.Count - 1; i >= 0; --i) {
				tweens[i].Rewind();
			}
		}

		protected override void Reset() {
			current = 0;
			running.Clear();
		}

		protected override void Start() {
			if (mode == TweenGroupMode.Concurrent) {
				foreach (TweenBase t in tweens) {
					t.Begin();
					running.Add(t);
				}
			} else {
				StartNext();
			}
		}

		void StartNext() {
			if (current < tweens.Count) {
				TweenBase t = tweens[current++];
				t.Begin();
				running.Add(t);
			}
		}

		/// <summary>Runs every tween still to come to its end, in order.</summary>
		protected override void Finish() {
			foreach (TweenBase t in running.ToArray()) {
				t.FastForward();
			}
			running.Clear();
			int first = mode == TweenGroupMode.Concurrent ? tweens.Count : current;
			for (int i = first; i < tweens.Count; i++) {
				tweens[i].Begin();
				tweens[i].FastForward();
			}
			current = tweens.Count;
		}

		internal override bool Step(float deltaTime) {
			if (State != TweenState.Playing) {
				return false;
			}
			foreach (TweenBase t in running.ToArray()) {
				if (!t.Step(deltaTime)) {
					running.Remove(t);
					if (mode == TweenGroupMode.Sequential) {
						StartNext();
					}
				}
				if (State != TweenState.Playing) {
					return false;
				}
			}
			if (running.Count == 0) {
				Complete();
				return false;
			}
			return true;
		}
	}
}
