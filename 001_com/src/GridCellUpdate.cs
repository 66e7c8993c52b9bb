using UnityEngine;
using valvanor.ngui;

public class GridCellUpdate : MonoBehaviour {
	private UIGridLayout layout;
	private UIWidget widget;
	// Use this for initialization
	void Start () {
		layout = GetComponentInParent<UIGridLayout>();
		widget = this.GetComponentEx<UIWidget>();
		// Any size change of a cell invalidates the parent grid, so cells after it are laid out
		// again.
		widget.onChange += OnChange;
	}

	// need this or the scroll will be off after auto layout 
	void Update() {
	}
	
	void OnChange() {
		layout.InvalidateLayout();
	}
}
