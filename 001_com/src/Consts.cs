/// <summary>
/// Lexicon keys of words put together into labels.
/// </summary>
public static class Consts
{
    public const string T_UNIQUE = "UNIQUE";
    public const string T_HERO = "HERO";
    public const string T_LEVEL = "LEVEL";
}
