/*
 * Keeps a particle element drawn above its nearest parent UI panel. Layer and render queue are
 * reapplied on Start and on each "depth.changed" event while enabled.
 */
using UnityEngine;
using com.evlalix.effect;

[RequireComponent(typeof(ParticleElement))]
public class ParticleElementLayer : MonoBehaviour
{
    ParticleElement e;

    private void OnEnable() {
        EventComponent.RegisterListener("depth.changed", DepthChanged);
    }

    private void OnDisable() {
        EventComponent.DeregisterListener("depth.changed", DepthChanged);
    }

    private void Start() {
        DepthChanged();
    }

    private void DepthChanged() {
        e = GetComponent<ParticleElement>();
        UIPanel panel = GetComponentInParent<UIPanel>();
        if (panel != null) {
            // Order plus one sorts the particles just over the panel.
            e.SetRenderLayer(panel.sortingLayerName, panel.sortingOrder + 1);
            e.SetRenderQueue(UIPanelEx.GetMaxRenderQueue(panel));
        }
    }
}
