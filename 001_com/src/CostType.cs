/// <summary>
/// What a price is paid in.
/// </summary>
public enum CostType
{
    NONE,
    GOLD,
    FOOD,
    RUNE,
    LP
}
