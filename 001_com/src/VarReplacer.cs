/*
 * Applies every pattern in the order added, each to the result of the one before, so an earlier
 * replacement can make or remove matches for a later one.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// A TextReplacer whose patterns are regular expressions.
/// </summary>
public class VarReplacer : TextReplacer
{
    private readonly List<KeyValuePair<Regex, string>> replacements = new List<KeyValuePair<Regex, string>>();

    public override void AddReplaceString(string pattern, string replacement)
    {
        // The Regex is built here, so an invalid pattern throws when added, not when replacing.
        replacements.Add(new KeyValuePair<Regex, string>(new Regex(pattern), replacement));
    }

    public override string Replace(string text)
    {
        if (text == null)
        {
            return null;
        }
        foreach (KeyValuePair<Regex, string> r in replacements)
        {
            text = r.Key.Replace(text, r.Value);
        }
        return text;
    }
}
