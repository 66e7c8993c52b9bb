/*
 * Keeps particle renderers sorted in step with NGUI. On enable it gathers particle renderers on
 * this object, or on its children too, and may copy the sorting layer and order from a target
 * object's mesh renderer. SetSortingOrder finds the parent UIPanel; once that panel reports a
 * positive max render queue, it sets each renderer's sorting layer, order and material render
 * queue. Until that succeeds, Update retries every frame. It also reruns on each "depth.changed"
 * event while enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using valvanor.log;

public class EffectControl : MonoBehaviour {
	public static readonly Loggerx log = Log.GetLogger("particle");

	ParticleSystemRenderer[] particleSystems;
	/// <summary>
	/// The name of the sorting layer.
	/// </summary>
	public string sortingLayerName = "Default";
	/// <summary>
	/// The sorting order.
	/// </summary>
	int sortingOrder;
	/// <summary>
	/// The sorting order will be (sortingOrder + sortingDelta).
	/// </summary>
	public int sortingDelta;
	public GameObject targetObject;
	public bool isAffectChildren;
	UIPanel panel;
	bool sorted;

	void OnEnable()
	{
		if(isAffectChildren)
		{
			particleSystems = gameObject.GetComponentsInChildren<ParticleSystemRenderer>();
		}
		else
		{
			particleSystems = gameObject.GetComponents<ParticleSystemRenderer>();
		}

		if(targetObject != null)
		{
			var mr = targetObject.GetComponentInChildren<MeshRenderer>();
			// If the target has no mesh renderer, enabling stops here, so no listener is
			// registered. Update still retries sorting with the inspector layer and a sorting
			// order of zero.
			if(particleSystems == null || targetObject == null || mr == null)
				return;

			sortingLayerName = mr.sortingLayerName;
			sortingOrder = mr.sortingOrder;
		}
		SetSortingOrder ();
		EventComponent.RegisterListener("depth.changed", SetSortingOrder);
	}

	void OnDisable() {
		// The panel is cleared so that the next enable or sort looks it up again.
		if(panel != null)
		{
			panel = null;
		}
		EventComponent.DeregisterListener("depth.changed", SetSortingOrder);
	}

	void Update() {
		if(!sorted)
		{
			SetSortingOrder();
		}
	}

	void SetSortingOrder()
	{
		if (panel == null)
		{
			panel = GetComponentInParent<UIPanel>();
			if(panel == null)
				return;
		}

		// A max render queue of zero or less is treated as not ready. sorted stays false, so
		// Update tries again on the next frame.
		if (panel.GetMaxRenderQueue() > 0)
		{
			// Apply the appropriate sorting order to all attached particle systems.
			for (var i = 0; i < particleSystems.Length; i++)
			{
				particleSystems[i].sortingLayerName = sortingLayerName;
				// With a target, both order and render queue follow the target's mesh offset by
				// sortingDelta; for example, a mesh queue of 3000 with a delta of 2 gives 3002.
				// Without a target, the order is the panel's order plus the delta, and the queue
				// equals the panel's max queue.
				if(targetObject != null)
				{
					particleSystems[i].sortingOrder = this.sortingOrder + sortingDelta;
					var mat = particleSystems[i].material;
					var mr = targetObject.GetComponentInChildren<MeshRenderer>();
					if(mr != null) {
						mat.renderQueue = mr.material.renderQueue + sortingDelta;
					}
					particleSystems[i].material = mat;
				}
				else
				{
					particleSystems[i].sortingOrder = panel.sortingOrder + sortingDelta;
					var mat = particleSystems[i].material;
					mat.renderQueue = panel.GetMaxRenderQueue();
					particleSystems[i].material = mat;
				}
			}
			sorted = true;
		}
		else {
			sorted = false;
		}
	}
}
