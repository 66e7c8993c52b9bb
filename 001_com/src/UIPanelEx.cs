using System.Linq;
using UnityEngine;

/// <summary>
/// Layering of NGUI panels: putting panels above another one by depth and sorting order.
/// </summary>
public static class UIPanelEx
{
	/// <summary>Puts the panel just above basePanel.</summary>
	public static void SetLayerOver(this UIPanel panel, UIPanel basePanel)
	{
		if (panel == null || basePanel == null) {
			return;
		}
		panel.depth = basePanel.depth + 1;
		panel.sortingOrder = basePanel.sortingOrder;
		panel.startingRenderQueue = GetMaxRenderQueue(basePanel) + 1;
	}

	/// <summary>Puts the panel above the highest of the others.</summary>
	public static void SetLayerOver(this UIPanel panel, UIPanel[] others)
	{
		if (others == null || others.Length == 0) {
			return;
		}
		SetLayerOver(panel, others.Where(p => p != null).OrderBy(p => p.depth).LastOrDefault());
	}

	/// <summary>Puts the panels above basePanel, keeping their order among themselves.</summary>
	public static void SetLayerOver(this UIPanel[] panels, UIPanel basePanel)
	{
		if (panels == null || basePanel == null) {
			return;
		}
		UIPanel below = basePanel;
		foreach (UIPanel p in panels.Where(p => p != null).OrderBy(p => p.depth).ToList()) {
			SetLayerOver(p, below);
			below = p;
		}
	}

	/// <summary>The first render queue the panel's draw calls use.</summary>
	public static int GetMinRenderQueue(this UIPanel panel)
	{
		return panel.startingRenderQueue;
	}

	/// <summary>The size in screen pixels of what the panel shows.</summary>
	public static Vector2 GetScreenSize(this UIPanel panel)
	{
		Vector2 size = panel.GetViewSize();
		float adjust = UIRoot.GetPixelSizeAdjustment(panel.gameObject);
		return adjust > 0f ? size / adjust : size;
	}

	/// <summary>The screen size of the panel the object is drawn in (the screen without one).</summary>
	public static Vector2 GetScreenSize(this GameObject go)
	{
		UIPanel panel = go.GetComponentInParent<UIPanel>();
		return panel != null ? GetScreenSize(panel) : new Vector2(Screen.width, Screen.height);
	}

	/// <summary>The last render queue the panel's draw calls use.</summary>
	public static int GetMaxRenderQueue(this UIPanel panel)
	{
		return panel.startingRenderQueue + Mathf.Max(0, panel.GetComponentsInChildren<UIWidget>().Length - 1);
	}
}
