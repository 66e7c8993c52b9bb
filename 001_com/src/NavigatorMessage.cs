/*
 * Rows of navigator_message.csv, keyed by id, each linking a message to the action row that its
 * cell opens.
 */
using UnityEngine;
using valvanor.asset;

public class NavigatorMessage {
	[SpreadSheetColumnAttribute("A")]
	public string id;
	[SpreadSheetColumnAttribute("B")]
	public string actionId;

	public NavigatorMessage() {
	}
}
public class NavigatorMsgTable : IndexTable<NavigatorMsgTable, NavigatorMessage> {

	protected override void Init() {
		trimSpace = true;
		Load("navigator_message.csv", delegate(NavigatorMessage r) {
			return r.id;
		});
	}
}
