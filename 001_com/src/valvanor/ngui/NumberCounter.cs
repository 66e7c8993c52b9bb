using System;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>Counts the number in its label up (or down) from one value to another over a short time.</summary>
	public class NumberCounter : MonoBehaviour
	{
		public UILabel label;
		public float duration = 1f;

		private long from;
		private long to;
		private float elapsed;
		private bool running;
		private Action callback;

		void Awake()
		{
			if (label == null) {
				label = GetComponent<UILabel>();
			}
		}

		public void Begin(long from, long to, Action callback = null)
		{
			this.from = from;
			this.to = to;
			this.callback = callback;
			elapsed = 0f;
			running = true;
			label.SetNumber(from);
			if (duration <= 0f) {
				Stop();
			}
		}

		/// <summary>Shows n at once.</summary>
		public void Set(long n)
		{
			running = false;
			callback = null;
			from = to = n;
			label.SetNumber(n);
		}

		/// <summary>Jumps to the end value (and calls back) if still counting.</summary>
		public void Stop()
		{
			if (!running) {
				return;
			}
			running = false;
			label.SetNumber(to);
			Action c = callback;
			callback = null;
			if (c != null) {
				c();
			}
		}

		void Update()
		{
			if (!running) {
				return;
			}
			elapsed += Time.deltaTime;
			if (elapsed >= duration) {
				Stop();
			} else {
				label.SetNumber(from + (long)((to - from) * (double)(elapsed / duration)));
			}
		}
	}
}
