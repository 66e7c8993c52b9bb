/*
 * Parses hit text of the form "{prefab}text". For example "{fxA}Critical" gives prefab "fxA" and
 * text "Critical". The input is first replaced by its Message.Get result when that result is not
 * empty.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class BattleHitText {
    /// <summary>
    /// Neither group may contain braces, so in "{a}Hit{b}More" only the first pair matches and the
    /// text is "Hit".
    /// </summary>
    private static readonly Regex regex = new Regex(@"\{(?<prefab>[^{}]+)\}(?<text>[^\{\}]+)");

    public readonly string text;
    public readonly string prefab;
            
    public BattleHitText(string str) {
        if (str.IsNotEmpty()) {
            string msg = Message.Get(str);
            if (msg.IsNotEmpty()) str = msg;
            Match m = regex.Match(str);
            // Without a match the whole string becomes the text and the prefab is null, which
            // leads to the error log below.
            this.text = GetMatchValue(m, "text", str);
            this.prefab = GetMatchValue(m, "prefab", null);
            if (prefab.IsEmpty()) Logs.RESOURCE.Error("Invalid string: {0}", str);
        } else {
            // Empty input gives empty text and prefab and logs no error.
            text = string.Empty;
            prefab = string.Empty;
        }
    }

    private string GetMatchValue(Match m, string groupName, string def)
    {
        Group gp = m.Groups[groupName];
        // A failed match still returns group objects, but with Success false, so the default is
        // used.
        if (gp != null && gp.Success) return gp.Value;
        return def;
    }

    public override string ToString ()
    {
        return text;
    }
}
