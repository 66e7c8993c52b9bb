using UnityEngine;
using core.ex;

/// <summary>
/// The developer's test switches: the Resources text asset "test_config", key=value lines (as the
/// "platform" asset); a key that it does not hold reads as the default the caller gives.
/// </summary>
public static class TestConfig
{
    private static Properties config;

    private static Properties Config
    {
        get
        {
            if (config == null)
            {
                config = new Properties();
                TextAsset asset = Resources.Load<TextAsset>("test_config");
                if (asset != null)
                {
                    config.Load(asset.text);
                }
            }
            return config;
        }
    }

    public static bool GetBool(string key, bool defaultValue)
    {
        bool value;
        return bool.TryParse(Config.GetString(key), out value) ? value : defaultValue;
    }
}
