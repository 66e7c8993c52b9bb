/*
 * Grid cell that shows its string value on a label, defaulting to its own `UILabel`.
 */
using UnityEngine;
using valvanor.ngui;

namespace valvanor.ngui {
public class UILabelCell : UIGridCell {
	public UILabel label;
	
	void Start() {
		if (label == null) {
			label = GetComponent<UILabel>();
		}
	}

	protected override void InitCell(object val) {
		label.SetText(val as string);
	}
}
}
