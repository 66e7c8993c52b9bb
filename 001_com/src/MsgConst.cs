/// <summary>
/// Ids that the server's messages carry.
/// </summary>
public static class MsgConst
{
    /// <summary>The unlock id of the area events on the explore map.</summary>
    public const string UNLOCK_AREA_EVENT = "area_event";
}
