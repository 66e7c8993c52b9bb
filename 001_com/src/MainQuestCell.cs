/*
 * Shows the main-quest or the mission marker depending on whether the cell value is "main" or
 * "mission"; an empty or non-string value leaves both markers unchanged.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class MainQuestCell : UIGridCell
{
	public const string main = "main";
	public const string mission = "mission";
	public GameObject objMain;
	public GameObject objMission;

	protected override void InitCell(object val)
	{
		string state = val as string;
		if(StringEx.IsNotEmpty(state)){
			objMain.SetActiveEx(state == main);
			objMission.SetActiveEx(state == mission);
		}
	}
}
