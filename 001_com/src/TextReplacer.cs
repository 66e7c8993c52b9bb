/// <summary>
/// Rewrites text by a list of replacements, applied in the order added.
/// </summary>
public abstract class TextReplacer
{
    public abstract void AddReplaceString(string pattern, string replacement);

    public abstract string Replace(string text);
}
