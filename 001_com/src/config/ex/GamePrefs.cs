using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace config.ex
{
    /// <summary>
    /// The player's saved settings, over PlayerPrefs: typed reads with a fallback for an absent key,
    /// and lists, dictionaries and enums kept as text. A key that is not a string (a PrefId) stands
    /// for its ToString() text.
    /// </summary>
    public static class GamePrefs
    {
        /// <summary>
        /// Whether a value of any kind is saved under the key.
        /// </summary>
        public static bool HasKey(string key)
        {
            const string absent = "\u0000";
            return PlayerPrefs.GetInt(key, int.MinValue) != int.MinValue || PlayerPrefs.GetInt(key, int.MaxValue) != int.MaxValue
                || PlayerPrefs.GetString(key, absent) != absent;
        }

        public static void Remove(string key)
        {
            PlayerPrefs.DeleteKey(key);
            PlayerPrefs.Save();
        }

        public static bool GetBool(string key, bool def)
        {
            return HasKey(key) ? PlayerPrefs.GetInt(key, def ? 1 : 0) != 0 : def;
        }

        public static bool GetBool(object key, bool def = false)
        {
            return GetBool(key.ToString(), def);
        }

        public static void SetBool(string key, bool value)
        {
            PlayerPrefs.SetInt(key, value ? 1 : 0);
            PlayerPrefs.Save();
        }

        public static void SetBool(object key, bool value)
        {
            SetBool(key.ToString(), value);
        }

        public static int GetInt(string key, int def)
        {
            return PlayerPrefs.GetInt(key, def);
        }

        public static int GetInt(object key, int def)
        {
            return GetInt(key.ToString(), def);
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }

        public static void SetInt(object key, int value)
        {
            SetInt(key.ToString(), value);
        }

        /// <summary>
        /// Floats are kept as invariant text.
        /// </summary>
        public static float GetFloat(string key, float def)
        {
            float f;
            string s = PlayerPrefs.GetString(key, null);
            return s != null && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : def;
        }

        public static float GetFloat(object key, float def)
        {
            return GetFloat(key.ToString(), def);
        }

        public static void SetFloat(string key, float value)
        {
            PlayerPrefs.SetString(key, value.ToString("R", CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
        }

        public static void SetFloat(object key, float value)
        {
            SetFloat(key.ToString(), value);
        }

        public static string GetString(string key, string def)
        {
            return PlayerPrefs.GetString(key, def);
        }

        public static string GetString(object key, string def = "")
        {
            return GetString(key.ToString(), def);
        }

        public static void SetString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
            PlayerPrefs.Save();
        }

        public static void SetString(object key, string value)
        {
            SetString(key.ToString(), value);
        }

        /// <summary>
        /// The enum value saved by name; an absent or unknown name gives def.
        /// </summary>
        public static T GetEnum<T>(object key, T def) where T : struct
        {
            string s = GetString(key, null);
            T value;
            if (s != null && Enum.TryParse<T>(s, out value))
            {
                return value;
            }
            return def;
        }

        public static void SetEnum<T>(object key, T value) where T : struct
        {
            SetString(key, value.ToString());
        }

        /// <summary>
        /// The list saved by SetList, each item read back by parse; an absent key gives def.
        /// </summary>
        public static List<T> GetList<T>(string key, Func<string, T> parse, List<T> def, string separator = ",")
        {
            string s = GetString(key, null);
            if (s == null)
            {
                return def;
            }
            List<T> list = new List<T>();
            foreach (string item in s.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(parse(item));
            }
            return list;
        }

        public static List<T> GetList<T>(object key, Func<string, T> parse, List<T> def, string separator = ",")
        {
            return GetList(key.ToString(), parse, def, separator);
        }

        /// <summary>
        /// Saves the items' texts joined by the separator.
        /// </summary>
        public static void SetList<T>(string key, IEnumerable<T> list, string separator)
        {
            StringBuilder sb = new StringBuilder();
            foreach (T item in list)
            {
                if (sb.Length > 0)
                {
                    sb.Append(separator);
                }
                sb.Append(Convert.ToString(item, CultureInfo.InvariantCulture));
            }
            SetString(key, sb.ToString());
        }

        public static void SetList<T>(object key, IEnumerable<T> list, string separator)
        {
            SetList(key.ToString(), list, separator);
        }

        /// <summary>
        /// The dictionary saved by SetDictionary; an absent key gives an empty one.
        /// </summary>
        public static Dictionary<K, V> GetDictionary<K, V>(object key, Func<string, K> parseKey, Func<string, V> parseValue, string separator = "/")
        {
            Dictionary<K, V> dict = new Dictionary<K, V>();
            foreach (string entry in GetList(key, s => s, new List<string>(), separator))
            {
                int eq = entry.IndexOf('=');
                if (eq > 0)
                {
                    dict[parseKey(entry.Substring(0, eq))] = parseValue(entry.Substring(eq + 1));
                }
            }
            return dict;
        }

        /// <summary>
        /// Saves the entries as key=value joined by the separator.
        /// </summary>
        public static void SetDictionary<K, V>(object key, IDictionary<K, V> dict, string separator)
        {
            List<string> entries = new List<string>();
            foreach (KeyValuePair<K, V> kv in dict)
            {
                entries.Add(Convert.ToString(kv.Key, CultureInfo.InvariantCulture) + "=" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
            }
            SetList(key, entries, separator);
        }
    }
}
