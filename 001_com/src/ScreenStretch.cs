using UnityEngine;

/// <summary>
/// Stretches its widget over the whole screen, in the UI root's units.
/// </summary>
public class ScreenStretch : MonoBehaviour {
	void Start() {
		Stretch();
	}

	public void Stretch() {
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) {
			Vector2 size = GetScreenSize();
			widget.width = (int)size.x;
			widget.height = (int)size.y;
		}
	}

	/// <summary>The screen's size as the UI root lays it out.</summary>
	public Vector2 GetScreenSize() {
		float adjustment = UIRoot.GetPixelSizeAdjustment(gameObject);
		return new Vector2(Screen.width * adjustment, Screen.height * adjustment);
	}
}
