/*
 * Grid cell that sets its own `UISprite`'s sprite name from the cell's string value.
 */
using UnityEngine;
using valvanor.ngui;

namespace valvanor.ngui {
[RequireComponent(typeof(UISprite))]
public class UISpriteCell : UIGridCell {
	protected override void InitCell(object val) {
		var sprite = GetComponent<UISprite>();
		sprite.spriteName = val as string;
	}
}
}
