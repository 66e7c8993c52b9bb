/// <summary>
/// The outcome of a series of conquest battles, as the result title shows it.
/// </summary>
public enum ConquestResultType
{
    WIN,
    LOSE,
    DRAW,
}
