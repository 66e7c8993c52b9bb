using config.ex;

/// <summary>
/// The sound groups, music ("bgm") and effects ("sfx"), switched on or off by the player's sound
/// settings.
/// </summary>
public static class AudioGroup
{
    public static readonly string[] groups = { "bgm", "sfx" };
    // The texts of PrefId.SETTING_BGM and PrefId.SETTING_SFX, under which the settings are saved.
    const string BGM_KEY = "SETTING_BGM";
    const string SFX_KEY = "SETTING_SFX";

    /// <summary>
    /// Applies the saved settings to the groups; both are on by default.
    /// </summary>
    public static void Reload()
    {
        AudioBridge.Play(GamePrefs.GetBool(BGM_KEY, true) ? valvanor.asset.AudioEvent.bgm_on : valvanor.asset.AudioEvent.bgm_off, "bgm");
        AudioBridge.Play(GamePrefs.GetBool(SFX_KEY, true) ? valvanor.asset.AudioEvent.effect_on : valvanor.asset.AudioEvent.effect_off, "sfx");
    }

    /// <summary>
    /// Sends the event to every group.
    /// </summary>
    public static void Broadcast(string audioEvent)
    {
        foreach (string g in groups)
        {
            AudioBridge.Play(audioEvent, g);
        }
    }
}
