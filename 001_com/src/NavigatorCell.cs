/*
 * Grid cell for one navigator action. InitCell takes a NavigatorCellData, loads the row's icon
 * from CDN_URL plus iconPath, and sets the description text. It shows the button only when a row
 * is present. Pressing the button sends "navigator.guide" with the action id, which Navigator
 * handles.
 */
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;

public class NavigatorCell : UIGridCell{
	const string CDN_URL = "${CDN}/";

	public TexLoader	icon;
	public UILabel		btnDesc;
	public UIButton 	button;
	NavigatorAction		action;

	protected override void InitCell(object val)
	{
		var data = val as NavigatorCellData;

		action = data.naviAction; 
		
		if (data.naviAction != null && data.naviAction.iconPath.IsNotEmpty())
		{
			icon.Load(CDN_URL + data.naviAction.iconPath);
		} else {
			icon.Clear();
		}

		// A null action means the message pointed at no action row, so the cell keeps no button.
		button.SetActiveEx (action != null);
		if (action != null) {
			btnDesc.SetText(Message.Get(action.descKey));
			button.SetCallback(OnCellSelected, false);
		}
	}

	private void OnCellSelected()
	{
		// A null tutoUnlock means no lock; otherwise an unmet unlock shows a warning instead of
		// sending the event.
		if (action != null && action.tutoUnlock != null && !Singleton<TutorialManager>.Instance.IsUnlocked(action.tutoUnlock)) {
			MessagePopup.OpenMessage("WARNING", Message.Get("2897"), "OK");
		} else {
			EventComponent.SendEvent("navigator.guide", action.id);
		}
	}
}


/// <summary>
/// Number is the 1-based position that NavigatorPopup assigns.
/// </summary>
public class NavigatorCellData {
	public NavigatorAction 	naviAction;
	public NavigatorMessage msg;
	public int 				number;
	public NavigatorCellData(NavigatorAction action, NavigatorMessage msg, int number) {
		this.naviAction = action;
		this.msg = msg;
		this.number = number;
	}
}
