// Replacement for DaikonForge Tween's easing functions: each maps elapsed time 0..1 to progress.
using System;

namespace DaikonForge.Tween
{
	public enum EasingType
	{
		Linear,
		QuadEaseIn,
		QuadEaseOut,
		QuadEaseInOut,
		CubicEaseIn,
		CubicEaseOut,
		CubicEaseInOut,
		SineEaseIn,
		SineEaseOut,
		SineEaseInOut,
		ExpoEaseIn,
		ExpoEaseOut,
		ExpoEaseInOut,
		CircularEaseIn,
		CircularEaseOut,
		CircularEaseInOut,
		BackEaseIn,
		BackEaseOut,
		ElasticEaseOut,
		BounceEaseOut,
		Swing,
		// other spellings used by the callers
		EaseOut = QuadEaseOut,
		CubicOut = CubicEaseOut,
		Sinusoidal_EaseOut = SineEaseOut,
		EaseInOutExpo = ExpoEaseInOut,
		BackOut = BackEaseOut,
		Elastic_EaseOut = ElasticEaseOut,
		BounceOut = BounceEaseOut
	}

	public static class TweenEasingFunctions
	{
		public static TweenEasingCallback GetFunction(EasingType type) {
			switch (type) {
			case EasingType.QuadEaseIn: return EaseInQuad;
			case EasingType.QuadEaseOut: return EaseOutQuad;
			case EasingType.QuadEaseInOut: return EaseInOutQuad;
			case EasingType.CubicEaseIn: return EaseInCubic;
			case EasingType.CubicEaseOut: return EaseOutCubic;
			case EasingType.CubicEaseInOut: return EaseInOutCubic;
			case EasingType.SineEaseIn: return EaseInSine;
			case EasingType.SineEaseOut: return EaseOutSine;
			case EasingType.SineEaseInOut: return EaseInOutSine;
			case EasingType.ExpoEaseIn: return EaseInExpo;
			case EasingType.ExpoEaseOut: return EaseOutExpo;
			case EasingType.ExpoEaseInOut: return EaseInOutExpo;
			case EasingType.CircularEaseIn: return EaseInCirc;
			case EasingType.CircularEaseOut: return EaseOutCirc;
			case EasingType.CircularEaseInOut: return EaseInOutCirc;
			case EasingType.BackEaseIn: return EaseInBack;
			case EasingType.BackEaseOut: return EaseOutBack;
			case EasingType.ElasticEaseOut: return EaseOutElastic;
			case EasingType.BounceEaseOut: return EaseOutBounce;
			case EasingType.Swing: return Swing;
			default: return Linear;
			}
		}

		const float BACK = 1.70158f;
		const float PI = (float)Math.PI;

		public static float Linear(float t) { return t; }
		public static float EaseInQuad(float t) { return t * t; }
		public static float EaseOutQuad(float t) { return t * (2 - t); }
		public static float EaseInOutQuad(float t) { return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t); }
		public static float EaseInCubic(float t) { return t * t * t; }
		public static float EaseOutCubic(float t) { float u = 1 - t; return 1 - u * u * u; }
		public static float EaseInOutCubic(float t) { return t < 0.5f ? 4 * t * t * t : 1 - 4 * (1 - t) * (1 - t) * (1 - t); }
		public static float EaseInSine(float t) { return 1 - (float)Math.Cos(t * PI / 2); }
		public static float EaseOutSine(float t) { return (float)Math.Sin(t * PI / 2); }
		public static float EaseInOutSine(float t) { return 0.5f - (float)Math.Cos(t * PI) / 2; }
		public static float EaseInExpo(float t) { return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1)); }
		public static float EaseOutExpo(float t) { return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t); }
		public static float EaseInOutExpo(float t) { return t < 0.5f ? EaseInExpo(2 * t) / 2 : 0.5f + EaseOutExpo(2 * t - 1) / 2; }
		public static float EaseInCirc(float t) { return 1 - (float)Math.Sqrt(1 - t * t); }
		public static float EaseOutCirc(float t) { float u = t - 1; return (float)Math.Sqrt(1 - u * u); }
		public static float EaseInOutCirc(float t) { return t < 0.5f ? EaseInCirc(2 * t) / 2 : 0.5f + EaseOutCirc(2 * t - 1) / 2; }
		public static float EaseInBack(float t) { return t * t * ((BACK + 1) * t - BACK); }
		public static float EaseOutBack(float t) { float u = t - 1; return u * u * ((BACK + 1) * u + BACK) + 1; }
		public static float EaseOutElastic(float t) {
			if (t <= 0 || t >= 1) {
				return t <= 0 ? 0 : 1;
			}
			return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * (2 * Math.PI) / 0.3)) + 1;
		}
		public static float EaseOutBounce(float t) {
			if (t < 1 / 2.75f) {
				return 7.5625f * t * t;
			} else if (t < 2 / 2.75f) {
				t -= 1.5f / 2.75f;
				return 7.5625f * t * t + 0.75f;
			} else if (t < 2.5f / 2.75f) {
				t -= 2.25f / 2.75f;
				return 7.5625f * t * t + 0.9375f;
			}
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		}
		/// <summary>Slow at both ends, like a swing.</summary>
		public static float Swing(float t) { return 0.5f - (float)Math.Cos(t * PI) / 2; }
	}
}
