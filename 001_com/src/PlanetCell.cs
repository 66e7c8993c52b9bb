/*
 * A PlanetServerPopup grid cell that shows a planet's Id and Name. When User_id is non-empty it
 * adds the lord level and user id, and it calls the popup's Select when pressed.
 */
using UnityEngine;
using valvanor.ngui;

public class PlanetCell : UIGridCell {
	public UILabel serverNo;
	public UILabel serverName;
	public UILabel userName;
	public UIButton button;
	public UISprite bg;
	private MsgPlanet planet;

	protected override void InitCell(object val) {
		planet = val as MsgPlanet;
		GameEx.SetMessage(serverNo, "2965", new object[]{planet.Id});
		serverName.SetText(planet.Name);
		if (StringEx.IsNotEmpty(planet.User_id)) {
			userName.SetText("({0} {1})", GameEx.ToLevelString(planet.Lord_level), planet.User_id); 
		} else {
			// Passing null clears the text left over from any earlier planet shown in this cell.
			userName.SetText(null); 
		}
		
		button.SetCallback(SelectServer, false);
	}

	private void SelectServer() {
		GetContainer<PlanetServerPopup>().Select(planet);
	}
    /// <summary>
    /// Selection only swaps the background sprite between two names.
    /// </summary>
    public override void SetSelected(bool select) {
        bg.spriteName = select ? "box_mail_notice" : "box_mail_fail";
    }
}
