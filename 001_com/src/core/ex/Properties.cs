/*
 * Parses key=value text into a dictionary that Set can override entry by entry and GetString reads
 * back; ToString writes the entries out again, one per line.
 */
using System.Collections.Generic;
using System.Text;

namespace core.ex
{
    /// <summary>
    /// Settings as key=value lines ('#' starts a comment line).
    /// </summary>
    public class Properties
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void Load(string text)
        {
            if (text == null)
            {
                return;
            }
            foreach (string line in text.Split('\n'))
            {
                // Trimming also removes the '\r' that Split('\n') leaves at the end of lines with
                // Windows line endings.
                string l = line.Trim();
                int eq = l.IndexOf('=');
                // Blank lines, '#' lines and lines with no '=' or an '=' in first place (eq <= 0,
                // no key) are skipped; "a = b=c" gives key "a" and value "b=c", and a repeated key
                // keeps its last value.
                if (l.Length == 0 || l[0] == '#' || eq <= 0)
                {
                    continue;
                }
                values[l.Substring(0, eq).Trim()] = l.Substring(eq + 1).Trim();
            }
        }

        public void Set(string key, string value)
        {
            values[key] = value;
        }

        /// <summary>
        /// The value, or null when the key is absent.
        /// </summary>
        public string GetString(string key)
        {
            string v;
            return key != null && values.TryGetValue(key, out v) ? v : null;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in values)
            {
                sb.Append(kv.Key).Append('=').Append(kv.Value).Append('\n');
            }
            return sb.ToString();
        }
    }
}
