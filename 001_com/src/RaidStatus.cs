/// <summary>
/// Raid states; NONE is 0, so an unset RaidStatus field reads NONE.
/// </summary>
public enum RaidStatus
{
    NONE,
    BATTLE,
    REWARD,
    FLEE,
}
