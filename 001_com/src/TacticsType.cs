/// <summary>
/// The battle tactics that the code names, as the report's Type_tactics strings.
/// </summary>
public static class TacticsType
{
    public const string ALL_OUT = "ALL_OUT";
}
