/*
 * Renders one VIP benefit line. The benefit enum's integer value doubles as the message key, and
 * the switch decides which VipCellData values fill that message. New benefits are colored green,
 * all others white.
 */
using UnityEngine;

public class VipCell : valvanor.ngui.UIGridCell {
	public UILabel labelDesc;
	
	protected override void InitCell (object val) {
		var data = val as VipCellData;
		// For example, an id whose value is 7 looks up message "7".
		string keyStr = string.Format("{0}",(int)data.id);

		labelDesc.SetText(string.Empty);
		switch (data.id) {
		case VIP_VENEPIT_TYPE.BATTLE_SKIP:
		case VIP_VENEPIT_TYPE.PLATINUM_PREMIUM:
		case VIP_VENEPIT_TYPE.LAB_ADD:
			labelDesc.SetText( Message.Get(keyStr) );
			break;
		case VIP_VENEPIT_TYPE.VIP_LAB_MISSION:
			labelDesc.SetText (Message.Get ("3336", data.point_now));
			break;
		case VIP_VENEPIT_TYPE.DAY_QUEST_REWARD_ADD:
		case VIP_VENEPIT_TYPE.RUNE_BUY_BONUS:
			// dpoint_now is scaled by 100, so 0.15 reaches the message as 15.
			labelDesc.SetText(Message.Get(keyStr, data.dpoint_now * 100d));
			break;
		case VIP_VENEPIT_TYPE.SHIP_GRADE:
			labelDesc.SetText("{0}  {1}", Message.Get(keyStr), data.str_now);
			break;
		case VIP_VENEPIT_TYPE.INCLUDE_VIP:
			// The text is wrapped in an NGUI color tag that turns it yellow.
			labelDesc.SetText("[ffff00]{0}[-]", Message.Get(keyStr, data.point_now));
			break;
		case VIP_VENEPIT_TYPE.DAY_ENERGY_CHANCE:
		case VIP_VENEPIT_TYPE.DAY_MORALE_CHANCE:
				// These two pass both point (the stored point_next) and point_now.
				labelDesc.SetText(Message.Get(keyStr, data.point, data.point_now));
				break;
		default:
			labelDesc.SetText(Message.Get(keyStr, data.point_now));
			break;
		}

		if(data.is_new) {
			labelDesc.color = Color.green;
		} else {
			labelDesc.color = Color.white;
		}
	}
}

public class VipCellData {
	public VIP_VENEPIT_TYPE id;
	public int point_now;
	public int point;
	public bool is_now;
	public bool is_next;
	public bool is_new;
	
	public double dpoint_now;
	public double dpoint_next;
	
	public string str_now;
	public string str_next;

	/// <summary>
	/// Each constructor fills one value pair and leaves the others at their defaults (0, false,
	/// null). The case InitCell takes must match the constructor used; e.g. the double constructor
	/// leaves point_now at 0.
	/// </summary>
	public VipCellData(VIP_VENEPIT_TYPE id, int point_now, int point_next, bool is_new) {
		this.id = id;
		this.point_now = point_now;
		this.point = point_next;
		this.is_new = is_new;
	}
	
	public VipCellData(VIP_VENEPIT_TYPE id, bool is_now, bool is_next, bool is_new) {
		this.id = id;
		this.is_now = is_now;
		this.is_next = is_next;
		this.is_new = is_new;
	}
	
	public VipCellData(VIP_VENEPIT_TYPE id, double dpoint_now, double dpoint_next, bool is_new) {
		this.id = id;
		this.dpoint_now = dpoint_now;
		this.dpoint_next = dpoint_next;
		this.is_new = is_new;
	}

	public VipCellData(VIP_VENEPIT_TYPE id, string str_now, string str_next, bool is_new) {
		this.id = id;
		this.str_now = str_now;
		this.str_next = str_next;
		this.is_new = is_new;
	}
}
