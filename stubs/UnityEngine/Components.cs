// Stand-in for the Unity engine's built-in components (renderers, camera, animation, particles, audio,
// colliders): they hold the state the code sets and reads; nothing is drawn, played or simulated. A clip
// that is not in the sources is blank (length 0), so it has ended as soon as it is played.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] materialList = new Material[0];
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public Material material
		{
			get { if (materialList.Length == 0) materialList = new[] { new Material((Shader)null) }; return materialList[0]; }
			set { materialList = new[] { value }; }
		}
		public Material[] sharedMaterials { get { return materialList; } set { materialList = value ?? new Material[0]; } }
		public Material[] materials { get { return materialList; } set { materialList = value ?? new Material[0]; } }
	}

	public class MeshRenderer : Renderer { }
	public class ParticleSystemRenderer : Renderer { }

	public class MeshFilter : Component
	{
		Mesh ownMesh;
		public Mesh mesh { get { return ownMesh ?? (ownMesh = new Mesh()); } set { ownMesh = value; } }
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")); } }
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 1f;
		public float fieldOfView { get; set; } = 60f;
		public float depth { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		/// <summary>The layers the camera sees, one bit a layer; everything by default.</summary>
		public int cullingMask { get; set; } = -1;

		/// <summary>Orthographic mapping: the screen's height spans 2 * orthographicSize world units around the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2f * orthographicSize / Screen.height;
			return transform.TransformPoint(new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z));
		}
	}

	public sealed class AnimationState
	{
		public AnimationClip clip { get; internal set; }
		public string name { get; set; }
		public bool enabled { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public int layer { get; set; }
		public float length { get { return clip != null ? clip.length : 0f; } }
		public float normalizedTime { get { return length > 0f ? time / length : 1f; } set { time = value * length; } }
	}

	/// <summary>Holds the clips and which one plays; a clip plays for its length in game time.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> held = new List<AnimationState>();
		AnimationClip defaultClip;
		float startedAt;
		/// <summary>The clips that the prefab holds (a view's "animations=a,b"), taken in as states when first asked for.</summary>
		[SerializeField] AnimationClip[] animations;

		List<AnimationState> states
		{
			get {
				AnimationClip[] taken = animations;
				animations = null;
				if (taken != null) foreach (AnimationClip c in taken) AddClip(c, c.name);
				return held;
			}
		}

		public AnimationClip clip { get { return defaultClip; } set { defaultClip = value; if (value != null && Held(value.name) == null) AddClip(value, value.name); } }
		/// <summary>A placeholder's blank Animation, whose clips the prefab leaves out: it holds every clip asked for, blank.</summary>
		internal bool blank;
		AnimationState Held(string name) { return states.FirstOrDefault(s => s.name == name); }
		public AnimationState this[string name]
		{
			get {
				if (blank && name != null && Held(name) == null) AddClip(new AnimationClip { name = name }, name);
				return Held(name);
			}
		}
		public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { clip = clip, name = newName });
		}
		public AnimationClip GetClip(string name) { return this[name]?.clip; }

		public bool isPlaying { get { return states.Any(IsRunning); } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && IsRunning(s); }
		bool IsRunning(AnimationState s) { return s.enabled && s.time + (Time.time - startedAt) * s.speed < s.length; }

		public bool Play() { return defaultClip != null && Play(defaultClip.name); }
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = this[animation];
			if (s == null) return false;
			foreach (AnimationState o in states) if (mode == PlayMode.StopAll || o.layer == s.layer) o.enabled = false;
			s.enabled = true;
			startedAt = Time.time;
			return true;
		}
		public void Stop() { foreach (AnimationState s in states) { s.enabled = false; s.time = 0f; } }
		public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.enabled = false; s.time = 0f; } }
		public void Rewind() { foreach (AnimationState s in states) s.time = 0f; startedAt = Time.time; }
		public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; startedAt = Time.time; }
		public void Sample() { }
	}

	public struct AnimatorStateInfo
	{
		internal string stateName;
		/// <summary>A state's clip is blank, so it is at its end (1).</summary>
		public float normalizedTime { get { return 1f; } }
		public float length { get { return 0f; } }
		public bool IsName(string name) { return stateName == name; }
	}

	public struct AnimatorClipInfo
	{
		public AnimationClip clip { get; internal set; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		string state;
		public float speed { get; set; } = 1f;
		public void Play(string stateName) { state = stateName; }
		public void Update(float deltaTime) { }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { stateName = state }; }
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
	}

	/// <summary>Nothing is simulated: a system plays for its duration in game time.</summary>
	public class ParticleSystem : Component
	{
		float startedAt;
		bool playing;
		public float duration { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get { return playing && (loop || Time.time - startedAt < duration); } }
		public void Play() { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) { p.playing = true; p.startedAt = Time.time; } }
		public void Stop() { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.playing = false; }
	}

	/// <summary>No sound: a source plays its blank clip, which has ended at once.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = loop; }
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		public Vector2 offset { get; set; }

		/// <summary>Whether the world point lies inside the shape (the shape in the object's own space).</summary>
		public bool OverlapPoint(Vector2 point)
		{
			Vector3 local = transform.InverseTransformPoint(new Vector3(point.x, point.y, transform.position.z));
			return Contains(new Vector2(local.x - offset.x, local.y - offset.y));
		}

		internal virtual bool Contains(Vector2 local) { return false; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;
		internal override bool Contains(Vector2 local) { return System.Math.Abs(local.x) <= size.x / 2f && System.Math.Abs(local.y) <= size.y / 2f; }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
		internal override bool Contains(Vector2 local) { return local.x * local.x + local.y * local.y <= radius * radius; }
	}

	public static class Physics2D
	{
		/// <summary>The enabled colliders of active objects, on the layers of the mask, that hold the world point.</summary>
		public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = -1)
		{
			return Object.FindObjectsOfType<Collider2D>()
				.Where(c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.OverlapPoint(point))
				.ToArray();
		}

		public static Collider2D OverlapPoint(Vector2 point, int layerMask = -1)
		{
			return OverlapPointAll(point, layerMask).FirstOrDefault();
		}
	}

	public class CharacterController : Component
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		/// <summary>Moves by the motion in world space; there is nothing to collide with.</summary>
		public CollisionFlags Move(Vector3 motion) { transform.position += motion; return CollisionFlags.None; }
	}

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
}
