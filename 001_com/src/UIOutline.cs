/*
 * Shows or hides an outline on a widget's material by writing shader float properties. Start hides
 * it, and hover and press events pass their state to SetOutlineVisible, which writes either the
 * configured spread and threshold or zeros.
 */
using UnityEngine;
using valvanor.ngui;

public class UIOutline : MonoBehaviour {
	public UIWidget widget;
	public float spread = 0.02f;
	public float threshold = 0.1f;
	public const string OUTLINE_COLOR = "_OutlineColor";
	public const string THRESHOLD = "_Threshold";
	public const string OUTLINE_X = "_OutLineSpreadX";
	public const string OUTLINE_Y = "_OutLineSpreadY";

	void Start() {
		SetOutlineVisible (false);
	}
	
	void OnHover(bool isOver) {
		SetOutlineVisible (isOver);
	}

	/// <summary>
	/// Releasing a press passes false, so the outline hides even while the pointer is still over
	/// the widget.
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
			m.SetFloat(THRESHOLD, _threshold);
			m.SetFloat(OUTLINE_X, _spread);
			m.SetFloat(OUTLINE_Y, _spread);
		}
	}
}
