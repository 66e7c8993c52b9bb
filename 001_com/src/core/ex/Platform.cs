using System;
using UnityEngine;

namespace core.ex
{
    /// <summary>
    /// What the client runs on: the device platform, editor or built player, debug or release, the
    /// folders it writes to, and the platform settings (Resources text asset "platform", key=value
    /// lines, each overridable by an environment variable of the same name).
    /// </summary>
    public static class Platform
    {
        private static Properties config;

        public static RuntimePlatform platform
        {
            get { return Application.platform; }
        }

        public static bool isEditor
        {
            get { return Application.isEditor; }
        }

        public static bool isBuild
        {
            get { return !Application.isEditor; }
        }

        public static bool isDebug
        {
            get { return Debug.isDebugBuild; }
        }

        public static bool isReleaseBuild
        {
            get { return isBuild && !isDebug; }
        }

        public static bool isWebPlayer
        {
            get { return Application.platform.ToString().Contains("WebPlayer") || Application.platform.ToString().Contains("WebGL"); }
        }

        public static string persistentDataPath
        {
            get { return Application.persistentDataPath; }
        }

        /// <summary>
        /// Where downloaded resources go; the CDN's files are kept under its "_contents".
        /// </summary>
        public static string downloadPath
        {
            get { return Application.persistentDataPath; }
        }

        public static Properties Config
        {
            get
            {
                if (config == null)
                {
                    Init();
                }
                return config;
            }
        }

        public static void Init()
        {
            Properties p = new Properties();
            TextAsset asset = Resources.Load<TextAsset>("platform");
            if (asset != null)
            {
                p.Load(asset.text);
            }
            foreach (string key in new string[] { "REPO_HASH", "CDN" })
            {
                string env = Environment.GetEnvironmentVariable(key);
                if (!string.IsNullOrEmpty(env))
                {
                    p.Set(key, env);
                }
            }
            config = p;
        }
    }
}
