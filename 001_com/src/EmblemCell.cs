/*
 * Grid cell showing one legion emblem by its number. When its toggle becomes selected, it reports
 * that number to the containing LegionEmblemView, or to a LegionEmblemPopup if there is no such
 * view.
 */
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof(UIToggle))]
public class EmblemCell : UIGridCell
{
	public TexLoader tex;
	int no;

	protected override void InitCell (object val) {
		// The cell value must be a boxed int; anything else throws on this cast.
		no = (int)val;
		LegionEmblem.SetTex(tex, no);
		var toggle = GetComponent<UIToggle>();
		toggle.SetCallback(OnChange);
	}

	void OnChange() {
		if(IsSelected()) {
			var view = GetContainer<LegionEmblemView>();
			if(view != null) view.OnSelectEmblem(no);
			else {
				var popup = GetContainer<LegionEmblemPopup>();
				if(popup != null) popup.OnSelectEmblem(no);
			}
		}
	}
}
