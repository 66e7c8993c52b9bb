/// <summary>
/// The tabs of a hero cell's details.
/// </summary>
public enum HERO_STAT_TAB
{
    STAT,
    BATTLE,
    EFFECT
}
