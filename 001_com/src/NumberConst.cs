/// <summary>
/// Fixed numbers of the game.
/// </summary>
public static class NumberConst
{
    public enum ConstNumber
    {
        /// <summary>The highest stage (round) of an explore area.</summary>
        MAX_STAGE = 5,
    }
}
