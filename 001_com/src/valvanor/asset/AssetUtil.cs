using System.IO;

namespace valvanor.asset
{
    /// <summary>
    /// Lookups among the asset files on disk.
    /// </summary>
    public static class AssetUtil
    {
        /// <summary>
        /// The files in the folder matching the pattern ("*.png"; null for all), none when the
        /// folder does not exist.
        /// </summary>
        public static FileInfo[] ListFiles(string path, string pattern)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            if (!dir.Exists)
            {
                return new FileInfo[0];
            }
            return dir.GetFiles(pattern ?? "*");
        }
    }
}
