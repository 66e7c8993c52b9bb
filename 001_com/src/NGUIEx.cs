using System;
using com.evlalix.effect;
using UnityEngine;
using valvanor.ngui;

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

	/// <summary>Lays out the grids under trans and the grid holding it again (NGUIUtil.Reposition).</summary>
	public static void Reposition(this Transform trans)
	{
		NGUIUtil.Reposition(trans);
	}

	public static void RepositionNow(this Transform trans)
	{
		NGUIUtil.RepositionNow(trans);
	}

	/// <summary>A new empty object under parent, in its layer, at its origin.</summary>
	public static GameObject CreateChild(this GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.layer = parent.layer;
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go;
	}
}
