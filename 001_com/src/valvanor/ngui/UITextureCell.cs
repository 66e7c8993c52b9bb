/*
 * Grid cell that hands its string value to this object's `TexLoader` to load.
 */
using UnityEngine;
using valvanor.ngui;

namespace valvanor.ngui {
[RequireComponent(typeof(UITexture))]
public class UITextureCell : UIGridCell {
	protected override void InitCell(object val) {
		var tex = gameObject.GetComponentEx<TexLoader>();
		tex.Load(val as string);
	}
}
}
