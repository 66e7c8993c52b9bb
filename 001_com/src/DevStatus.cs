/// <summary>
/// The states of a development (building, research, search, mission) panel; an ObjSwitch shows the
/// children named after the state set.
/// </summary>
public enum DevStatus
{
    Null,
    Empty,
    Idle,
    Busy,
    Mission,
    Max,
}
