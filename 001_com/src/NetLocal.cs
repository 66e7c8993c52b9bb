/// <summary>
/// Names the client sends with its local checks: the tag of the screen an in-app message check
/// runs from (as "villain", "laboratory" or "clinic" that the other screens pass).
/// </summary>
public static class NetLocal
{
    public static class InAppMessageTag
    {
        public const string inventory = "inventory";
    }
}
