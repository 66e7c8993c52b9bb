/*
 * Grid cell for one seal cost. SEAL_GOLD and SEAL_FOOD get their own icons and any other id gets
 * the essence icon. It shows the needed count against the count held as reported by an enclosing
 * LegionSkillUpgradePopup, or 0 if there is none.
 */
using valvanor.ngui;
using com.evlalix.network;

public class LegionSealCell : UIGridCell {
    public UISprite costIcon;
    public UILabel labeValue;

    protected override void InitCell(object o)
    {
        MsgCost cost = o as MsgCost;
		var popup = GetContainer<LegionSkillUpgradePopup> ();
		int count = 0;
		if(popup != null){
			count = popup.GetSealCount (cost.Cost_id);
		}
		if (cost.Cost_id == "SEAL_GOLD") {
			costIcon.spriteName = "icon_guildgold";
		} else if (cost.Cost_id == "SEAL_FOOD") {
			costIcon.spriteName = "icon_guildfood";
		} else {
			costIcon.spriteName = "icon_essence";
		}
		labeValue.SetRequirement (cost.Need_count, count);
    }
}
