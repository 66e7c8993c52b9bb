using System;

namespace valvanor.asset
{
    /// <summary>
    /// Loads the project's own assets by CDN URL in the editor, through the function given.
    /// </summary>
    public class EditorAssetLoader
    {
        private readonly Func<string, Type, UnityEngine.Object> load;

        public EditorAssetLoader(Func<string, Type, UnityEngine.Object> load)
        {
            this.load = load;
        }

        public UnityEngine.Object Load(string url, Type type)
        {
            return load == null ? null : load(url, type);
        }
    }
}
