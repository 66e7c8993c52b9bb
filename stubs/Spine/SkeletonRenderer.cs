// Stand-in for spine-unity's SkeletonRenderer and SkeletonDataAsset: Spine's drawing is not
// rebuilt. The renderer builds the skeleton from its data asset and holds what the code sets on
// the mesh renderer (materials, shader, render queue, tint); nothing is drawn.
using System;
using Spine;
using UnityEngine;

/// <summary>
/// A skeleton's setup data. The exported skeleton JSON is art that is not in the sources, so a
/// data asset without it gives a blank skeleton (no bones or slots; every clip asked for is empty).
/// </summary>
public class SkeletonDataAsset : ScriptableObject
{
	public TextAsset skeletonJSON;
	public float scale = 1;

	[NonSerialized]
	SkeletonData skeletonData;

	public SkeletonData GetSkeletonData(bool quiet) {
		if (skeletonData == null) {
			skeletonData = skeletonJSON != null
				? SkeletonJson.ReadSkeletonData(skeletonJSON.text, name, scale)
				: new SkeletonData { Name = name, Blank = true };
		}
		return skeletonData;
	}

	public void Clear() {
		skeletonData = null;
	}
}

[RequireComponent(typeof(MeshRenderer))]
public class SkeletonRenderer : MonoBehaviour
{
	public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);

	public const string DEFAULT_SHADER = "Spine/Skeleton";
	public const string GRAYSCALE_SHADER = "Spine/SkeletonAlphaGrayscale";

	/// <summary>Raised after Reset has rebuilt the skeleton and its materials.</summary>
	public event SkeletonRendererDelegate OnReset;

	public SkeletonDataAsset skeletonDataAsset;

	[NonSerialized]
	public bool valid;
	[NonSerialized]
	public Skeleton skeleton;

	[NonSerialized]
	Material[] materials;
	[NonSerialized]
	Shader normalShader;

	[NonSerialized]
	Color colorFrom, colorTo;
	[NonSerialized]
	float colorElapsed, colorLegDuration;
	[NonSerialized]
	int colorLegs;

	public Skeleton Skeleton {
		get {
			Initialize(false);
			return skeleton;
		}
	}

	public virtual void Awake() {
		Initialize(false);
	}

	/// <summary>Builds the skeleton again from its data and raises OnReset.</summary>
	public virtual void Reset() {
		Initialize(true);
		if (OnReset != null) {
			OnReset(this);
		}
	}

	public virtual void Initialize(bool overwrite) {
		if (valid && !overwrite) {
			return;
		}
		valid = false;
		SkeletonData data = skeletonDataAsset != null
			? skeletonDataAsset.GetSkeletonData(false)
			: new SkeletonData { Name = name, Blank = true };
		skeleton = new Skeleton(data);
		colorLegs = 0;
		normalShader = Shader.Find(DEFAULT_SHADER);
		materials = new Material[] { new Material(normalShader) };
		MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
		if (meshRenderer == null) {
			meshRenderer = gameObject.AddComponent<MeshRenderer>();
		}
		meshRenderer.sharedMaterials = materials;
		valid = true;
	}

	public Material[] GetMaterials() {
		Initialize(false);
		return materials;
	}

	/// <summary>Hands the materials (and any change made to them) to the mesh renderer again.</summary>
	public void UpdateMaterials() {
		Initialize(false);
		GetComponent<MeshRenderer>().sharedMaterials = materials;
	}

	public void SetShader(string shaderName) {
		Shader shader = Shader.Find(shaderName);
		foreach (Material m in GetMaterials()) {
			m.shader = shader;
		}
		UpdateMaterials();
	}

	public void ToGrayscale() {
		SetShader(GRAYSCALE_SHADER);
	}

	/// <summary>Goes back to the shader the skeleton was built with.</summary>
	public void ToNormalColor() {
		foreach (Material m in GetMaterials()) {
			m.shader = normalShader;
		}
		UpdateMaterials();
	}

	/// <summary>Tints the skeleton at once, ending any colour change in progress.</summary>
	public void SetColor(Color color) {
		colorLegs = 0;
		Skeleton.SetColor(color);
	}

	/// <summary>
	/// Changes the tint over duration seconds in loopCount legs, each from the tint it starts
	/// with to the other end: one leg goes to the colour, two go there and back.
	/// </summary>
	public void SetColor(Color color, float duration, int loopCount) {
		if (loopCount <= 0) {
			return;
		}
		if (duration <= 0) {
			// Every leg ends at once: an odd count ends at the colour, an even one where it began.
			if (loopCount % 2 == 1) {
				SetColor(color);
			}
			return;
		}
		colorFrom = CurrentColor();
		colorTo = color;
		colorElapsed = 0;
		colorLegDuration = duration / loopCount;
		colorLegs = loopCount;
	}

	Color CurrentColor() {
		Skeleton s = Skeleton;
		return new Color(s.R, s.G, s.B, s.A);
	}

	/// <summary>Moves the tint of a colour change along by the frame time.</summary>
	protected void UpdateColor(float deltaTime) {
		if (colorLegs <= 0 || !valid) {
			return;
		}
		colorElapsed += deltaTime;
		while (colorLegs > 0 && colorElapsed >= colorLegDuration) {
			colorElapsed -= colorLegDuration;
			colorLegs--;
			Color reached = colorTo;
			colorTo = colorFrom;
			colorFrom = reached;
			skeleton.SetColor(reached);
		}
		if (colorLegs > 0) {
			skeleton.SetColor(Color.Lerp(colorFrom, colorTo, colorElapsed / colorLegDuration));
		}
	}

	/// <summary>Where the bone is in world space; the renderer's own position if there is no such bone.</summary>
	public Vector3 GetBonePosition(string boneName) {
		Bone bone = Skeleton.FindBone(boneName);
		if (bone == null) {
			return transform.position;
		}
		return transform.TransformPoint(new Vector3(bone.WorldX, bone.WorldY, 0));
	}

	public virtual void LateUpdate() {
		UpdateColor(Time.deltaTime);
	}
}
