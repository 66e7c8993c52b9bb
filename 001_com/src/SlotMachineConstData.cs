/// <summary>
/// Slot machine action states and popup button states, each enum having Null as value 0.
/// </summary>
public enum SlotMachineActionType
{
	Null,
	Free,
	Cost,
	Waiting,
	Disable
}

public enum SlotMachinePopupBtnType
{
	Null,
	FreeSpinCoolTime,
	NextDayCoolTime,
	Free,
}
