using System.Collections;
using System.Text;

namespace valvanor.util
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// The items' texts with the separator between them; null gives "".
        /// </summary>
        public static string Join(string separator, IEnumerable items)
        {
            StringBuilder sb = new StringBuilder();
            if (items != null)
            {
                foreach (object o in items)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(separator);
                    }
                    sb.Append(o);
                }
            }
            return sb.ToString();
        }

        public static string Join(string separator, params object[] items)
        {
            return Join(separator, (IEnumerable)items);
        }

        /// <summary>
        /// The number at the end of the text ("hit2" gives 2, "M15" gives 15); 0 when there is none.
        /// </summary>
        public static int GetSuffix(string s)
        {
            return StringEx.GetSuffixNumber(s);
        }
    }
}
