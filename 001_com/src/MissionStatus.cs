/// <summary>
/// The state of a mission, as the server writes it.
/// </summary>
public enum MissionStatus
{
    EMPTY,
    READY,
    STARTED,
    FINISHED
}
