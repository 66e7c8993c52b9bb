using System;

namespace valvanor.asset
{
    /// <summary>
    /// A reference, set in a scene, to an asset on the CDN by its path under the CDN
    /// ("res/download/...").
    /// </summary>
    [Serializable]
    public class AssetRef
    {
        public string path;

        public AssetRef()
        {
        }

        public AssetRef(string path)
        {
            this.path = path;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(path);
        }

        /// <summary>
        /// The asset's CDN URL ("${CDN}/" and the path).
        /// </summary>
        public string GetActualPath()
        {
            return IsEmpty() ? null : Cdn.VARIABLE + "/" + path.TrimStart('/');
        }

        public override string ToString()
        {
            return path;
        }
    }
}
