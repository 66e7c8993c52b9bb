/*
 * Creates one EditorAssetLoader on first request, backed by LoadEditorAsset, and reuses it
 * afterwards; SetEditorCdn initializes the global Cdn cache with it. LoadEditorAsset returns null
 * for any url and type.
 */
using UnityEngine;
using System;
using valvanor.log;
using valvanor.asset;
namespace asset.ex
{
    public static class EditorAssetLoaderEx
    {
        static EditorAssetLoader loader;
        public static EditorAssetLoader GetLoader()
        {
            if (loader == null)
            {
                loader = new EditorAssetLoader(LoadEditorAsset);
            }
            return loader;
        }

        public static void SetEditorCdn()
        {
            global::Cdn.Cache.Init(GetLoader());
        }
        public static UnityEngine.Object LoadEditorAsset(string url, Type type) {
            return null;
        }
    }
}
