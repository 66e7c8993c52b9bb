/// <summary>
/// The kind of a battle status effect, by the server's name; NONE for a name not known here.
/// </summary>
public enum BattleEffectType
{
    NONE
}
