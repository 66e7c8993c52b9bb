/// <summary>
/// What the hero selection popup picks heroes for.
/// </summary>
public enum HERO_SELECT_TYPE
{
    INFO,
    PARTYMEMBER,
    GUILDMEMBER,
    CAPTAIN_CHANGE
}
