using System.IO;

namespace valvanor.util
{
    /// <summary>
    /// Path helpers that work alike on URLs and on file paths ('/' separated).
    /// </summary>
    public static class PathUtil
    {
        /// <summary>
        /// Joins the parts with single slashes between them.
        /// </summary>
        public static string Combine(params string[] parts)
        {
            string result = string.Empty;
            foreach (string p in parts)
            {
                if (string.IsNullOrEmpty(p))
                {
                    continue;
                }
                string part = p.Replace('\\', '/');
                if (result.Length == 0)
                {
                    result = part;
                }
                else
                {
                    result = result.TrimEnd('/') + "/" + part.TrimStart('/');
                }
            }
            return result;
        }

        /// <summary>
        /// The last part of the path without its extension: "res/table/tip.csv" gives "tip".
        /// </summary>
        public static string GetFileNameWithoutExt(string path)
        {
            if (path == null)
            {
                return null;
            }
            return Path.GetFileNameWithoutExtension(path.Replace('\\', '/').TrimEnd('/').Split('?')[0]);
        }
    }
}
