/*
 * A pull-to-refresh indicator. As it is dragged below its starting position it fades in and
 * rotates, and ShouldUpdate reports when it is fully opaque. Update anchors the texture to the
 * grid's first cell once rows exist, and anchors it again when the rows vanish or the top anchor
 * is cleared.
 */
using UnityEngine;
using valvanor.ngui;

public class RefreshRotate : MonoBehaviour {

	private Vector3 initialPos;
	private UITexture tex;

	private float delta;

	public UIGridLayout grid;

	private bool first = true;


	void Awake() {
		this.initialPos = this.gameObject.transform.localPosition;
	}

	// Use this for initialization
	void Start () {
		tex = GetComponent<UITexture> ();
	}
	
	void Update () {
		if (grid.GetRowCount () > 0 && this.first) {
			this.first = false;
			this.tex.SetAnchor (this.grid.GetCell(0, 0).gameObject);
			this.tex.leftAnchor.target = null;
			this.tex.rightAnchor.target = null;
			this.tex.gameObject.transform.localPosition = initialPos;
		}

		if (grid.GetRowCount () <= 0 || this.tex.topAnchor.target == null) {
			first = true;
		}

		this.delta = this.initialPos.y - this.transform.localPosition.y;

		if (this.transform.localPosition.y < this.initialPos.y) {
			// A pull of 60 gives alpha 0.5 and -180 degrees. At 120 or more, alpha is capped at 1
			// and the rotation at -360.
			this.tex.alpha = Mathf.Min(1f, this.delta * 3f / 360f);
			this.transform.eulerAngles = new Vector3 (0, 0, Mathf.Max(-360, -3 * this.delta));
		} else {
			this.tex.alpha = 0;
		}
	}

    void OnEnable() {

    }

    void OnDisable() {
    }

	public  bool ShouldUpdate() {
		if(this.tex != null && this.tex.alpha >= 1) {
			return true;
		} else {
			return false;
		}
	}
}
