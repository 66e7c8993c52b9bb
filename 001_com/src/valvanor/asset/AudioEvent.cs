namespace valvanor.asset
{
    /// <summary>
    /// The names of the events the sound player takes on a sound group ("bgm", "sfx").
    /// </summary>
    public static class AudioEvent
    {
        public const string Play = "play";
        public const string Stop = "stop";
        public const string bgm = "bgm";
        public const string bgm_on = "bgm_on";
        public const string bgm_off = "bgm_off";
        public const string effect_on = "effect_on";
        public const string effect_off = "effect_off";
        public const string BGM_ON = bgm_on;
        public const string BGM_OFF = bgm_off;
    }
}
