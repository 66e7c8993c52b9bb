/// <summary>
/// The raid attacks, by their place in the settings' raid tactics: a normal raid and a full (all-in) raid.
/// </summary>
public static class E_RAID_ATTACK
{
    public const int NORMAL = 0;
    public const int ALL_IN = 1;
}
