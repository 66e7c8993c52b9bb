/// <summary>
/// The kind of a bonus on a battle action or target (MsgBattleInfo.Type holds its name).
/// </summary>
public enum BattleInfoType
{
    MISS,
    RUSH,
}
