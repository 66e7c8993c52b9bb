// Replacement for DaikonForge Tween's Tween<T>: moves a value from a start to an end value over
// a duration (after a delay) through an easing function, writing it to its target each frame.
using System;
using UnityEngine;

namespace DaikonForge.Tween
{
	public class Tween<T> : TweenBase
	{
		T startValue;
		T endValue;
		bool hasStartValue;
		bool endIsRelative;
		T from;
		T to;
		float elapsed;
		bool reversed;

		TweenEasingCallback easing = TweenEasingFunctions.Linear;
		TweenLoopType loopType = TweenLoopType.None;
		TweenAssignmentCallback<T> executeCallback;

		/// <summary>Reads the target's current value; null for a tween without a target.</summary>
		internal Func<T> getter;
		/// <summary>Writes the value to the target; null for a tween without a target.</summary>
		internal Action<T> setter;

		public float Duration { get; set; }

		public float Delay { get; set; }

		public T CurrentValue { get; private set; }

		public Tween<T> SetStartValue(T value) {
			startValue = value;
			hasStartValue = true;
			return this;
		}

		public Tween<T> SetEndValue(T value) {
			endValue = value;
			return this;
		}

		/// <summary>When true the end value is added to the start value.</summary>
		public Tween<T> SetEndRelative(bool relative) {
			endIsRelative = relative;
			return this;
		}

		public Tween<T> SetDuration(float duration) {
			Duration = duration;
			return this;
		}

		public Tween<T> SetDelay(float delay) {
			Delay = delay;
			return this;
		}

		public Tween<T> SetEasing(TweenEasingCallback easing) {
			this.easing = easing ?? TweenEasingFunctions.Linear;
			return this;
		}

		public Tween<T> SetEasing(EasingType easingType) {
			return SetEasing(TweenEasingFunctions.GetFunction(easingType));
		}

		public Tween<T> SetLoopType(TweenLoopType loopType) {
			this.loopType = loopType;
			return this;
		}

		/// <summary>Called with the new value on every step.</summary>
		public Tween<T> OnExecute(TweenAssignmentCallback<T> callback) {
			executeCallback = callback;
			return this;
		}

		public new Tween<T> Play() {
			base.Play();
			return this;
		}

		public new Tween<T> OnStopped(TweenCallback callback) {
			base.OnStopped(callback);
			return this;
		}

		public new Tween<T> OnStarted(TweenCallback callback) {
			base.OnStarted(callback);
			return this;
		}

		public new Tween<T> OnLoopCompleted(TweenCallback callback) {
			base.OnLoopCompleted(callback);
			return this;
		}

		protected override void Reset() {
			elapsed = 0;
			reversed = false;
			if (hasStartValue && State == TweenState.Idle) {
				Assign(startValue);
			}
		}

		/// <summary>A start value not set takes the target's value when playing begins.</summary>
		protected override void Start() {
			from = hasStartValue || getter == null ? startValue : getter();
			to = endIsRelative ? TweenValue<T>.Add(from, endValue) : endValue;
		}

		protected override void Finish() {
			Assign(to);
		}

		internal override bool Step(float deltaTime) {
			if (State != TweenState.Playing) {
				return false;
			}
			elapsed += deltaTime;
			if (elapsed < Delay) {
				return true;
			}
			float t = Duration > 0 ? Mathf.Clamp01((elapsed - Delay) / Duration) : 1f;
			float eased = easing(reversed ? 1f - t : t);
			Assign(TweenValue<T>.Lerp(from, to, eased));
			if (t < 1f || State != TweenState.Playing) {
				return State == TweenState.Playing;
			}
			if (loopType == TweenLoopType.None) {
				Complete();
				return false;
			}
			elapsed = Delay;
			if (loopType == TweenLoopType.PingPong) {
				reversed = !reversed;
			}
			RaiseLoopCompleted();
			return State == TweenState.Playing;
		}

		void Assign(T value) {
			CurrentValue = value;
			if (setter != null) {
				setter(value);
			}
			if (executeCallback != null) {
				executeCallback(value);
			}
		}
	}

	/// <summary>Addition and interpolation of the value types the tweens move.</summary>
	static class TweenValue<T>
	{
		public static readonly Func<T, T, T> Add;
		public static readonly Func<T, T, float, T> Lerp;

		static TweenValue() {
			object add = null, lerp = null;
			if (typeof(T) == typeof(float)) {
				add = (Func<float, float, float>)((a, b) => a + b);
				lerp = (Func<float, float, float, float>)((a, b, t) => a + (b - a) * t);
			} else if (typeof(T) == typeof(Vector3)) {
				add = (Func<Vector3, Vector3, Vector3>)((a, b) => a + b);
				lerp = (Func<Vector3, Vector3, float, Vector3>)((a, b, t) => a + (b - a) * t);
			} else if (typeof(T) == typeof(Vector2)) {
				add = (Func<Vector2, Vector2, Vector2>)((a, b) => a + b);
				lerp = (Func<Vector2, Vector2, float, Vector2>)((a, b, t) => a + (b - a) * t);
			} else if (typeof(T) == typeof(Color)) {
				add = (Func<Color, Color, Color>)((a, b) => a + b);
				lerp = (Func<Color, Color, float, Color>)((a, b, t) => a + (b - a) * t);
			} else if (typeof(T) == typeof(int)) {
				add = (Func<int, int, int>)((a, b) => a + b);
				lerp = (Func<int, int, float, int>)((a, b, t) => (int)Math.Round(a + (b - a) * t));
			} else {
				throw new NotSupportedException("No tween interpolation for " + typeof(T));
			}
			Add = (Func<T, T, T>)add;
			Lerp = (Func<T, T, float, T>)lerp;
		}
	}
}
