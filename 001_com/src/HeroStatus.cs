/// <summary>
/// What a hero is doing, as the server writes it in a hero's status; USUAL is free.
/// </summary>
public enum HeroStatus
{
    USUAL,
    LEADER,
    INJURY,
    AGONY,
    IN_DEVELOP,
    EXPEDITION,
    CONQUEST,
    COLOSSEUM,
    DEN,
    NEUTRAL,
    LEVEL_LACK
}
