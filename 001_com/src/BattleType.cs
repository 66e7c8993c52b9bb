/// <summary>
/// The kinds of battle a report comes from, which decide how the battle scene starts and ends.
/// </summary>
public enum BattleType
{
    PVP,
    Boss,
    Devan,
    RandomShip,
    MissionQuest,
    Colosseum,
    Tower,
    Replay
}
