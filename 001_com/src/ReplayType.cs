/// <summary>
/// String-keyed enum for the three replay tabs: tutorial chapters, leader scenes and hero scenes.
/// </summary>
public class ReplayType : EnumClass<ReplayType>
{
    private ReplayType (string id) : base (id)
    {
    }

    public static readonly ReplayType TUTORIAL = new ReplayType ("TUTORIAL");
    public static readonly ReplayType LEADER = new ReplayType ("LEADER");
    public static readonly ReplayType HERO = new ReplayType ("HERO");
}
