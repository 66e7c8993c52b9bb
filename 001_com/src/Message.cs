using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.asset;
using valvanor.log;

/// <summary>
/// The lexicon: game texts by key, in each language. A lexicon file is a CSV whose header row reads
/// "id" and then one language name a column (English, Korean, ...), each later row a key and its
/// texts. Get gives the text in the current language, else in the mother language, else the key.
/// </summary>
public static class Message
{
    public static readonly Loggerx log = LogManager.GetLogger(typeof(Message));
    private static readonly Dictionary<SystemLanguage, Dictionary<string, string>> texts = new Dictionary<SystemLanguage, Dictionary<string, string>>();
    private static SystemLanguage language = SystemLanguage.English;
    private static SystemLanguage motherLanguage = SystemLanguage.English;

    public static void Clear()
    {
        texts.Clear();
    }

    /// <summary>
    /// Adds the file's texts; they replace texts already there under the same key.
    /// </summary>
    public static void AddLexicon(byte[] bytes)
    {
        Add(bytes, true);
    }

    /// <summary>
    /// Adds the file's texts for keys not there yet; the main lexicon keeps its texts.
    /// </summary>
    public static void AddAltLexicon(byte[] bytes)
    {
        Add(bytes, false);
    }

    private static void Add(byte[] bytes, bool replace)
    {
        if (bytes == null)
        {
            return;
        }
        SpreadSheet sheet = new SpreadSheet(bytes);
        if (sheet.RowCount == 0)
        {
            return;
        }
        List<KeyValuePair<int, SystemLanguage>> columns = new List<KeyValuePair<int, SystemLanguage>>();
        for (int c = 1; ; c++)
        {
            string column = ColumnName(c);
            string header = sheet.GetString1(1, column).Trim();
            if (header.Length == 0)
            {
                break;
            }
            SystemLanguage lang;
            if (Enum.TryParse<SystemLanguage>(header, true, out lang))
            {
                columns.Add(new KeyValuePair<int, SystemLanguage>(c, lang));
            }
            else
            {
                log.Warn("Unknown language column '{0}'", header);
            }
        }
        for (int r = 2; r <= sheet.RowCount; r++)
        {
            string key = sheet.GetString1(r, "A").Trim();
            if (key.Length == 0)
            {
                continue;
            }
            foreach (KeyValuePair<int, SystemLanguage> col in columns)
            {
                string text = sheet.GetString1(r, ColumnName(col.Key));
                if (text.Length == 0)
                {
                    continue;
                }
                Dictionary<string, string> dict;
                if (!texts.TryGetValue(col.Value, out dict))
                {
                    dict = new Dictionary<string, string>();
                    texts[col.Value] = dict;
                }
                if (replace || !dict.ContainsKey(key))
                {
                    dict[key] = text.Replace("\\n", "\n");
                }
            }
        }
    }

    private static string ColumnName(int index)
    {
        string name = string.Empty;
        for (int i = index + 1; i > 0; i = (i - 1) / 26)
        {
            name = (char)('A' + (i - 1) % 26) + name;
        }
        return name;
    }

    public static void SetLanguage(SystemLanguage lang)
    {
        language = lang;
    }

    public static SystemLanguage GetLanguage()
    {
        return language;
    }

    public static void SetMotherLanguage(SystemLanguage lang)
    {
        motherLanguage = lang;
    }

    public static bool Has(string key)
    {
        return Find(key) != null;
    }

    private static string Find(string key)
    {
        Dictionary<string, string> dict;
        string text;
        if (key == null)
        {
            return null;
        }
        if (texts.TryGetValue(language, out dict) && dict.TryGetValue(key, out text))
        {
            return text;
        }
        if (texts.TryGetValue(motherLanguage, out dict) && dict.TryGetValue(key, out text))
        {
            return text;
        }
        return null;
    }

    /// <summary>
    /// The key's text, formatted with the arguments; a key with no text gives the key itself.
    /// Also called on the key: "2829".Get().
    /// </summary>
    public static string Get(this string key, params object[] args)
    {
        string text = Find(key) ?? key;
        if (text == null || args == null || args.Length == 0)
        {
            return text;
        }
        try
        {
            return string.Format(text, args);
        }
        catch (FormatException)
        {
            log.Warn("Bad format of '{0}': {1}", key, text);
            return text;
        }
    }
}
