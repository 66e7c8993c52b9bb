using System;
using com.evlalix.effect;

/// <summary>
/// Plays particles inside the NGUI layer, above the widgets.
/// </summary>
public static class NGUIEx
{
	public static void PlayUI(ParticleLoader particle)
	{
		if (particle != null) {
			particle.PlayUI();
		}
	}

	public static void PlayUI(ParticleLoader particle, int depth, Action callback = null)
	{
		if (particle != null) {
			particle.PlayUI(depth, callback);
		}
	}
}
