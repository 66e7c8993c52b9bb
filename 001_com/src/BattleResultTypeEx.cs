
/// <summary>
/// Reports whether a battle result is one of the four retreat values, RETREAT0 through RETREAT3.
/// </summary>
public static class BattleResultTypeEx
{
    public static bool IsRetreat(this BattleResultType t)
    {
        return t == BattleResultType.RETREAT0 || t == BattleResultType.RETREAT1 || t == BattleResultType.RETREAT2 || t == BattleResultType.RETREAT3;
    }
}
