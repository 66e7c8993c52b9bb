/*
 * Shows or hides an outline by writing one width property on the widget's material. The value is
 * zero when hidden and the spread value when shown, and it is set on Start, hover and press.
 */
using UnityEngine;
using valvanor.ngui;

public class UIOutlineM : MonoBehaviour {
	public UIWidget widget;
	public float spread = 0.02f;
	public float threshold = 0.1f;
	public const string OUTLINE_COLOR = "_OutlineColor";
	public const string OUTLINE_WIDTH = "_Outline";

	void Start() {
		SetOutlineVisible (false);
	}
	
	void OnHover(bool isOver) {
		SetOutlineVisible (isOver);
	}

	/// <summary>
	/// Releasing a press hides the outline even if the pointer is still over the widget.
	/// </summary>
	void OnPress(bool press) {
		SetOutlineVisible (press);
	}
	
	public void SetColor(Color c) {
		widget.material.SetColor(OUTLINE_COLOR, c);
	}
	
	public void SetOutlineVisible(bool visible) {
		float _spread = visible ? this.spread : 0;
		float _threshold = visible ? this.threshold : 0;
		Material m = widget.material;
		if (m != null) {
			m.SetFloat(OUTLINE_WIDTH, _spread);
		}
	}
}
