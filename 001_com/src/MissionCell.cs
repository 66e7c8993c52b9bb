/*
 * Shows the icon and title of one saloon mission; a tap marks the cell selected and hands the
 * mission to the MissionTab container.
 */
using valvanor.ngui;
using valvanor.scene;

public class MissionCell : UIGridCell
{
	public TexLoader icon;
	public UILabel missionName;
	public UIButton button;

	public ObjSwitch frameSwitch;

	MsgSaloonMission mission;

	protected override void InitCell(object val)
	{
		mission = val as MsgSaloonMission;
		icon.SetMissionIcon(mission);
		missionName.SetText(mission.Title);
		button.SetCallback(OnSelectCell);
	}

	public void OnSelectCell()
	{
		SetSelected(true);
		GetContainer<MissionTab>().OnSelectCell(mission);
	}
}
