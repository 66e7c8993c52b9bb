/*
 * Sets a particle element's render queue and sorting layer from a UI panel: just below an assigned
 * upper panel, or else level with the nearest parent panel's highest queue. This runs on enable
 * and on each "depth.changed" event. While the panel's queue is not yet positive, the method hooks
 * itself to that panel's geometry update to retry.
 */
using UnityEngine;
using valvanor.log;
using com.evlalix.effect;

[RequireComponent(typeof(ParticleElement))]
public class ParticleElementUILayer : MonoBehaviour
{
    public static readonly Loggerx log = ParticleElement.log;
    public const string DEPTH_CHANGED = "depth.changed";

    public UIPanel upperPanel;

    private void OnEnable() {
        SetSortingOrder();
        EventComponent.RegisterListener(DEPTH_CHANGED, SetSortingOrder);
    }

    private void OnDisable() {
        EventComponent.DeregisterListener(DEPTH_CHANGED, SetSortingOrder);
    }

    private void SetSortingOrder() {
        if (upperPanel != null) {
            // Removing the handler first keeps retries from stacking duplicate subscriptions.
            upperPanel.onGeometryUpdated -= SetSortingOrder;
            int q = upperPanel.startingRenderQueue;
            if (q > 0) {
                var c = GetComponent<ParticleElement>();
                // One below the upper panel's queue and order, so particles draw beneath it.
                c.SetRenderQueue(q - 1);
                c.SetRenderLayer(upperPanel.sortingLayerName, upperPanel.sortingOrder - 1);
            } else {
                upperPanel.onGeometryUpdated += SetSortingOrder;
            }
        } else {
            UIPanel panel = GetComponentInParent<UIPanel>();
            // With no parent panel, nothing is changed and no retry is hooked.
            if (panel == null) return;
            panel.onGeometryUpdated -= SetSortingOrder;

            int renderQueue = UIPanelEx.GetMaxRenderQueue(panel);
            if (renderQueue > 0) {
                var c = GetComponent<ParticleElement>();
                c.SetRenderQueue(renderQueue);
                c.SetRenderLayer(panel.sortingLayerName, panel.sortingOrder);
            } else {
                panel.onGeometryUpdated += SetSortingOrder;
            }
        }
    }
}
