/*
 * Grid cell for one way of obtaining a hero. The cell value is a type key that is shown through
 * Message.Get. The navigation button maps that key to a NavigatorActionType and sends it as a
 * "navigator.guide" event.
 */
using UnityEngine;

public class HeroHuntCell : valvanor.ngui.UIGridCell {

	public UIButton				naviBtn;

	public UILabel				huntPath;

	string type;

	protected override void InitCell (object val) {
		type = val as string;

		huntPath.SetText (Message.Get(type));

		UIButtonEx.SetCallback (naviBtn, OnNaviBtn);
	}

	private void OnNaviBtn () {
		// SEARCH goes to STATION, PREMIUM and NORMAL_HERO go to SHOP_GACHA, PERSUADE goes to
		// PRISONER_PERSUADE, and the three visitor keys go to VISITOR_HALL. Any other key sends no
		// event and fails an assertion.
		if (type == "SEARCH") {
			EventComponent.SendEvent("navigator.guide", NavigatorActionType.STATION.ToString());
		} else if (type == "PREMIUM" || type == "NORMAL_HERO") {
			EventComponent.SendEvent("navigator.guide", NavigatorActionType.SHOP_GACHA.ToString());
		} else if (type == "PERSUADE") {
			EventComponent.SendEvent("navigator.guide", NavigatorActionType.PRISONER_PERSUADE.ToString());
		} else if (type == "VELRONO" || type == "CITYGUARDS" || type == "THIEFGUILD") {
			EventComponent.SendEvent("navigator.guide", NavigatorActionType.VISITOR_HALL.ToString());
		} else {
			valvanor.log.Assert.Fail (this, "Invalid type");
		}
	}
}
