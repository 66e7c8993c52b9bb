/*
 * Maps columns A to F of navigator_action.csv onto one action row. NavigatorActionTable loads them
 * with spaces trimmed and keyed by id, and Navigator and NavigatorPopup look rows up by that id.
 */
using System;
using UnityEngine;
using valvanor.asset;
using valvanor.ngui;

public class NavigatorAction
{
	[SpreadSheetColumnAttribute("A")]
	public string id;
	[SpreadSheetColumnAttribute("B")]	
	public string iconPath;
	[SpreadSheetColumnAttribute("C")]
	public string descKey;
	[SpreadSheetColumnAttribute("D")]
	public string target;
	[SpreadSheetColumnAttribute("E")]
	public string option;
	[SpreadSheetColumnAttribute("F")]
	public string tutoUnlock;

	public NavigatorAction() {
	}

	/// <summary>
	/// The same Contains("Popup") test Navigator uses to tell popup targets from scene targets.
	/// </summary>
	public bool IsPopupAction()
	{
		return target.Contains("Popup");
	}
}
public class NavigatorActionTable : IndexTable<NavigatorActionTable, NavigatorAction> {

	protected override void Init() {
		trimSpace = true;
		Load("navigator_action.csv", delegate(NavigatorAction r) {
			return r.id;
		});
	}
}
