/*
 * Pairs a mission index response with a position; GetMission looks up the mission at that position
 * when it is called.
 */
using com.evlalix.network;

public class MissionCellData
{
	public MsgMissionIndexResponse requests;
	public int index;

	public MissionCellData(MsgMissionIndexResponse request, int index)
	{
		this.requests = request;
		this.index = index;
	}

	public MsgMission GetMission()
	{
		return requests.Missions[index];
	}
}
