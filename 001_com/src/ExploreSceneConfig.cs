/*
 * Holds inspector-set animation durations and easings for the explore scene, shared as a singleton
 * that other components read through Instance. Each nested class adds fields for one kind of
 * animation to ExploreConfig's duration and easing, such as ship positions, how long a result
 * stays up, or the delay between refreshed spawns.
 */
using System;
using DaikonForge.Tween;
using UnityEngine;

public class ExploreSceneConfig : SingletonBehaviour<ExploreSceneConfig> {
	[Serializable]
	public class ExploreConfig {
		public float animDuration;
		public EasingType easeType;
	}


	[Serializable]
	public class ShipConfig : ExploreConfig {
		public Vector3 startPos;
	}

	[Serializable]
	public class ShipClearConfig : ExploreConfig {
		public Vector3 startPos;
		public Vector3 endPos;
	}

	[Serializable]
	public class SpawnResultConfig : ExploreConfig {
		public float stayDur;
		public float callbackDur;
		public EasingType callbackEaseType;
	}

	[Serializable]
	public class RefreshSpawnConfig : ExploreConfig {
		public float forEachDelay;
	}


	[Serializable]
	public class BoosterBgPassConfig : ExploreConfig {
		public float speed;
		public float callbackDur;
		public EasingType callbackEaseType;
	}


	public ShipConfig shipConfig;
	public ShipClearConfig clearConfig;
	public SpawnResultConfig resultConfig;
	public ExploreConfig remainderConfig;
	public RefreshSpawnConfig refreshConfig;
	public ExploreConfig progressConfig;
	public ExploreConfig bossSpawnConfig;

	public BoosterBgPassConfig boosterBgPassConfig;
	public BoosterBgPassConfig blackholeBgPassConfig;
	/// <summary>
	/// PassBackgroundParallax.Play reads this by layer index, so it needs at least one entry for
	/// each sprite in that component's tex array.
	/// </summary>
	public float[] bgPassDuration;

	protected override void AwakeImpl() {
	}

	protected override void OnDestroyImpl() {
	}
}
