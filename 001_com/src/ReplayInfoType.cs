/// <summary>
/// String-keyed enum values that ReplayPopup passes to its condiSwitch and rwdSwitch to pick which
/// info view and which reward view are shown.
/// </summary>
public class ReplayInfoType : EnumClass<ReplayInfoType>
{
    private ReplayInfoType (string id) : base (id)
    {
    }

    public static readonly ReplayInfoType CONDITION = new ReplayInfoType ("CONDITION");
    public static readonly ReplayInfoType DESCRIPTION = new ReplayInfoType ("DESCRIPTION");
    public static readonly ReplayInfoType HIDDEN = new ReplayInfoType ("HIDDEN");
    public static readonly ReplayInfoType TUTORIAL = new ReplayInfoType ("TUTORIAL");
    public static readonly ReplayInfoType HERO = new ReplayInfoType ("HERO");
    public static readonly ReplayInfoType ITEM = new ReplayInfoType ("ITEM");
}
