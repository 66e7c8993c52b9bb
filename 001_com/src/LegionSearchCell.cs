/*
 * Shows one legion in the search list and lets a non-leader lord apply to it. For non-leaders, the
 * move button reads JOIN on auto-join legions and another message otherwise; leaders get the other
 * obj_switch state and no callback. OnMove runs a chain of confirmations. If the legion move timer
 * is over, it warns unless the current legion is LEGION_AUTO, then calls ApplyLegion. If the timer
 * is still running, the lord may use an ITEM024 to reset the cooldown and apply at once.
 */
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class LegionSearchCell : UIGridCell
{
	public LegionInfo legionInfo;
	public UIButton moveButton;
	public ObjSwitch obj_switch;

	private MsgLegion legion;
	
	protected override void InitCell(object val)
	{
		legion = val as MsgLegion;
		legionInfo.SetLegion(legion);

		var lord = Net.Instance.GetLord();

		if (!lord.Is_leader)
		{
			moveButton.GetComponentInChildrenEx<UILabel>().SetMessage(legion.Auto_join ? "JOIN" : "1965");

			moveButton.SetCallback(OnMove);
			
			obj_switch.Set(false);
		}
		else
		{
			obj_switch.Set(true);
		}


	}
	
	void OnMove()
	{
		// The current legion is read once, before any popup opens, and the LEGION_AUTO check later
		// uses that value.
		MsgLegion myLegion = Net.Instance.GetMyLegion();

		string title = Message.Get("2213");
		string desc = Message.Get("6091");

		ConfirmPopup.OpenRaw(title, desc, Message.Get("OK"), delegate(ConfirmPopup p) {
			if (p.GetClickedButton() == "ok_button")
			{
				var timer = MsgLordEx.GetLegionMoveTimer(Net.Instance.GetLord());

				if (timer.IsOver())
				{
					if (myLegion.Type_legion != "LEGION_AUTO")
					{
						ConfirmPopup.OpenMessage("CAUTION", "6093", "OK", delegate(ConfirmPopup p2) {
							if (p2.GetClickedButton() == "ok_button")
							{
								ApplyLegion();
							}
						});
					}
					else
					{
						ApplyLegion();
					}
				}
				else
				{
					ConfirmPopup.OpenRaw(Message.Get("CAUTION"), Message.Get("3244"), Message.Get("OK"), delegate (ConfirmPopup ans)
					{
						if (ans.GetClickedButton() == "ok_button")
						{
							Net.Instance.GetInventory(delegate (MsgItemInventoryResponse items)
							{
								MsgItem item = items.GetItem(ItemId.ITEM024);
								if (item!=null && item.Count>0)
								{
									// The cooldown is reset only if the lord has at least one
									// ITEM024, and the apply request is sent once the reset
									// returns.
									Net.Instance.ResetLegionMoveCool(delegate (MsgLord lord2)
									{
										Net.Instance.ApplyToLegion(legion.Id, string.Empty, delegate (MsgLegionApplyResponse res) {
											if (res.Auto_joined)
											{
												TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("FAMILY_APPLY_NOW"));
											}
											else
											{
												TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("FAMILY_APPLY"));
											}
										});
									});
								}
								else
								{
									MessagePopup.OpenMessage("CAUTION", "3245", "OK");
								}
							});
						}
					});
				}
			}
		});
	}

	private void ApplyLegion() {
		Net.Instance.ApplyToLegion(legion.Id, string.Empty, delegate (MsgLegionApplyResponse resp) {
			// Copies the shared tracking parameters into a new dictionary and adds the target
			// legion's name, id, level and exp, plus whether the join was immediate. It then
			// records a gld_apply event.
			Dictionary<string, string> os_data = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
	        
			os_data.Add("gld_name", legion.Name);
			os_data.Add("gld_serial", legion.Id);
			os_data.Add("gld_lv", legion.Level.ToString());
			os_data.Add("gld_exp", legion.Exp.ToString());
			
			os_data.Add("action", resp.Auto_joined?"apply_join":"apply_wait");
			
			Sway.trackEvent("gld_apply", os_data);

			if (resp.Auto_joined)
			{
				TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("FAMILY_APPLY_NOW"));
			}
			else
			{
				TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("FAMILY_APPLY"));
			}
		});
	}


}
