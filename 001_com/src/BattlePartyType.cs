/// <summary>
/// A side of a battle: the attacking or defending party (as the server names it in a report), and
/// the player's own side or the other one as shown.
/// </summary>
public enum BattlePartyType
{
    ATTACK,
    DEFENSE,
    ATTACKER,
    My,
    Other
}
