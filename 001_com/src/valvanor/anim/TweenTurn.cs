/*
 * Wraps a tween as a sequence turn. `Play` stores a callback, which the tween's completion event
 * invokes. `Skip` fast-forwards and `Rewind` resets the tween.
 */
using UnityEngine;
using DaikonForge.Tween;

namespace valvanor.anim
{
	public class TweenTurn : SeqTurn
	{
		private TweenBase tween;
		private System.Action callback;

		public TweenTurn(TweenBase tween) {
			this.tween = tween;
			// Subscribed once, so each completion calls whichever callback the last `Play` stored.
			this.tween.TweenCompleted += OnComplete;
		}
		
		public void Rewind() {
			tween.Rewind();
		}
		
		public void Play(System.Action callback) {
			this.callback = callback;
			tween.Play();
		}

		public void Skip() {
            tween.FastForward();
		}

		public void Stop() {
			tween.Stop();
		}

		private void OnComplete(TweenBase sender) {
			callback.Call();
		}

		public override string ToString ()
		{
			return "Tween "+tween.Name;
		}
	}
}
