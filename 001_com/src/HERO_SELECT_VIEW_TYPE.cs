/// <summary>
/// What the new hero selection view picks heroes for.
/// </summary>
public enum HERO_SELECT_VIEW_TYPE
{
    NONE,
    PARTYMEMBER,
    GUILDMEMBER,
    CAPTAIN_CHANGE,
    DEV,
    RESEARCH,
    TRAIN,
    TRAIN_CONSUME,
    PERSUADE,
    MISSION,
    SALOON,
    SEARCH,
    SWEEP,
    PIONEER,
    ELIXER
}
