// Stand-in for spine-unity's SkeletonAnimation and its helper components: the animation state is
// the real bookkeeping (Spine/AnimationState.cs), stepped from the engine's Update by the frame
// time; the clip helpers (PlayClip, Sample, FastForward...) are the calls the project makes on it.
using System;
using System.Linq;
using Spine;
using UnityEngine;

public class SkeletonAnimation : SkeletonRenderer
{
	/// <summary>The CDN folders whose prefabs are Spine figures (HeroSkelPool's, SpineView's).</summary>
	static readonly string[] figureFolders = { "hero_skel/", "city_bg/", "castle/", "explore_stage/" };

	/// <summary>
	/// What the blank placeholder of the prefab at that resource path carries: a Spine figure's is
	/// a SkeletonAnimation, whose skeleton is blank; null for other prefabs.
	/// </summary>
	public static Type PlaceholderType(string path) {
		return figureFolders.Any(f => path.Contains(f)) ? typeof(SkeletonAnimation) : null;
	}

	public float timeScale = 1;
	public bool loop;

	[NonSerialized]
	public Spine.AnimationState state;

	[SerializeField]
	string _animationName;

	/// <summary>
	/// The clip on track 0. Setting a name plays it (looping as loop says); an empty name clears
	/// the track.
	/// </summary>
	public string AnimationName {
		get {
			if (!valid) {
				return _animationName;
			}
			TrackEntry entry = state.GetCurrent(0);
			return entry == null ? null : entry.Animation.Name;
		}
		set {
			Initialize(false);
			_animationName = value;
			if (string.IsNullOrEmpty(value)) {
				state.ClearTrack(0);
			} else {
				state.SetAnimation(0, value, loop);
			}
		}
	}

	public override void Initialize(bool overwrite) {
		if (valid && !overwrite) {
			return;
		}
		base.Initialize(overwrite);
		state = new Spine.AnimationState(skeleton.Data);
		if (!string.IsNullOrEmpty(_animationName) && skeleton.Data.FindAnimation(_animationName) != null) {
			state.SetAnimation(0, _animationName, loop);
			Update(0);
		}
	}

	public virtual void Update() {
		Update(Time.deltaTime);
	}

	/// <summary>Advances the clips by deltaTime (times timeScale) and poses the skeleton.</summary>
	public virtual void Update(float deltaTime) {
		if (!valid) {
			return;
		}
		deltaTime *= timeScale;
		skeleton.Update(deltaTime);
		state.Update(deltaTime);
		state.Apply(skeleton);
		skeleton.UpdateWorldTransform();
	}

	/// <summary>Null when the skeleton has no clip of that name.</summary>
	public Spine.Animation GetAnimation(string clipName) {
		return Skeleton.Data.FindAnimation(clipName);
	}

	/// <summary>
	/// Plays the clip on track 0 from its start. The callback runs once, when the clip first
	/// reaches its end (the end of the first pass of a looping clip); false when there is no
	/// such clip.
	/// </summary>
	public bool PlayClip(string clipName, bool loop, Action callback = null) {
		if (GetAnimation(clipName) == null) {
			Debug.LogWarning(string.Format("No spine clip '{0}' in {1}", clipName, name));
			return false;
		}
		this.loop = loop;
		_animationName = clipName;
		TrackEntry entry = state.SetAnimation(0, clipName, loop);
		if (callback != null) {
			bool called = false;
			entry.Complete += (s, trackIndex, loopCount) => {
				if (!called) {
					called = true;
					callback();
				}
			};
		}
		return true;
	}

	/// <summary>Ends every clip; their callbacks that haven't run are dropped.</summary>
	public void StopClips() {
		if (!valid) {
			return;
		}
		_animationName = null;
		state.ClearTracks();
	}

	/// <summary>
	/// Runs the clip on track 0 to the end of its (current) pass at once: the events left in it
	/// fire and it completes.
	/// </summary>
	public void FastForward() {
		if (!valid) {
			return;
		}
		TrackEntry entry = state.GetCurrent(0);
		if (entry == null) {
			return;
		}
		float end = entry.EndTime;
		if (entry.Loop && end > 0) {
			end = ((float)Math.Floor(Math.Max(entry.Time, 0) / end) + 1) * end;
		}
		if (entry.Time < end || entry.LastTime < end) {
			entry.Time = end;
			state.Apply(skeleton);
			skeleton.UpdateWorldTransform();
		}
	}

	/// <summary>Skips the rest of the current clip, as FastForward.</summary>
	public void Skip() {
		FastForward();
	}

	/// <summary>Poses the skeleton as the clip stands at the given time, firing nothing.</summary>
	public void Sample(string clipName, float time) {
		Spine.Animation animation = GetAnimation(clipName);
		if (animation == null) {
			return;
		}
		skeleton.SetToSetupPose();
		animation.Apply(skeleton, time, time, false, null);
		skeleton.UpdateWorldTransform();
	}

	/// <summary>How many events of that name the clip holds; 0 without such a clip.</summary>
	public int GetEventCount(string clipName, string eventName) {
		Spine.Animation animation = GetAnimation(clipName);
		return animation == null ? 0 : animation.GetEventCount(eventName);
	}

	/// <summary>A copy of this figure's object, with a skeleton and clips of its own.</summary>
	public SkeletonAnimation Clone() {
		GameObject copy = Instantiate(gameObject);
		copy.name = gameObject.name;
		SkeletonAnimation clone = copy.GetComponent<SkeletonAnimation>();
		clone.Initialize(true);
		return clone;
	}
}

/// <summary>Stand-in for spine-unity's ghosting trail effect; nothing is drawn.</summary>
public class SkeletonGhost : MonoBehaviour
{
}

/// <summary>
/// Stand-in for spine-unity's bone transform: in Follow mode the object follows its bone, in
/// Override mode the bone follows the object. Only the mode is held here.
/// </summary>
public class SkeletonUtilityBone : MonoBehaviour
{
	public enum Mode
	{
		Follow,
		Override
	}

	public Mode mode;
}
