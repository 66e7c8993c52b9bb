using UnityEngine;

/// <summary>
/// Sizes a sliced frame around a target widget: the frame covers the target's size (centerSize)
/// plus border on each side.
/// </summary>
public class UIBorderExtender : MonoBehaviour
{
	public UIWidget target;
	public UIWidget frame;
	public Vector2 border = Vector2.zero;
	/// <summary>The size of what the frame surrounds.</summary>
	public Vector2 centerSize = Vector2.zero;

	void LateUpdate()
	{
		if (target != null) {
			centerSize = new Vector2(target.width, target.height);
		}
		if (frame != null) {
			frame.SetDimensions(Mathf.RoundToInt(centerSize.x + border.x * 2f), Mathf.RoundToInt(centerSize.y + border.y * 2f));
		}
	}
}
