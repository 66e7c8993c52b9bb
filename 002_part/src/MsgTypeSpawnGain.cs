/// <summary>
/// Values of MsgPioneerGain.Type_spawn_gain that name the visitor a spawn brought (the other gains
/// name a resource, as FOOD or GOLD).
/// </summary>
public static class MsgTypeSpawnGain
{
  public const string VISITOR_THIEFGUILD = "VISITOR_THIEFGUILD";
  public const string VISITOR_VELRONO = "VISITOR_VELRONO";
  public const string VISITOR_KING = "VISITOR_KING";
}
