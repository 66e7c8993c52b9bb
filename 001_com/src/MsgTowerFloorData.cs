/// <summary>
/// Row model for the tower grid: one floor of the ten shown. floor is set only for the floor the
/// player stands on (the others are null); floorNumber is the row's floor and currentFloor the
/// player's.
/// </summary>
public class MsgTowerFloorData
{
	public MsgTowerFloor floor;
	public int floorNumber;
	public int currentFloor;

	public MsgTowerFloorData(MsgTowerFloor floor, int floorNumber, int currentFloor)
	{
		this.floor = floor;
		this.floorNumber = floorNumber;
		this.currentFloor = currentFloor;
	}
}
