using UnityEngine;

/// <summary>
/// The device's sound volumes, read from Android's audio service through the activity.
/// </summary>
public static class AndroidAudioManager
{
    /// <summary>Android's stream of music and game sound (AudioManager.STREAM_MUSIC).</summary>
    public const int STREAM_MUSIC = 3;

    /// <summary>The stream's volume index; 0 when there is no device to ask.</summary>
    public static int GetVolume(AndroidActivity activity, int stream)
    {
        AndroidJavaObject audio = activity.Call<AndroidJavaObject>("getSystemService", "audio");
        return audio == null ? 0 : audio.Call<int>("getStreamVolume", stream);
    }
}
