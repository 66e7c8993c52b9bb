/// <summary>
/// How a battle ended short of a win or a loss: the turns ran out, or a party retreated (by stage).
/// </summary>
public enum BattleResultType
{
    TURN_OVER,
    RETREAT0,
    RETREAT1,
    RETREAT2,
    RETREAT3
}
