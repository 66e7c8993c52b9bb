/*
 * Android bridge test screen. Start wraps the named Unity player activity and sets the GUI font if
 * one is given. Each OnGUI pass shows the music stream volume in one row, with buttons that show a
 * system alert and a notification using fixed title and message strings.
 */
using UnityEngine;

public class TestAndroidCall : UnityEngine.MonoBehaviour 
{
    AndroidActivity unityActivity;
    public Font font;

    // Use this for initialization
    void Start() 
    {
        unityActivity = new AndroidActivity("com.unity3d.UnityPlayerNativeActivity");   
        if (font != null) GUI.skin.font = font;
    }
    void OnGUI()
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(AndroidAudioManager.GetVolume(unityActivity, AndroidAudioManager.STREAM_MUSIC)+"");
        if (GUILayout.Button("System Alert"))
        {
            unityActivity.ShowAlertMessage("title", "message", "button");
        }
        if (GUILayout.Button("Notification"))
        {
            unityActivity.ShowNotification("title", "message", null, null);
        }
        GUILayout.EndHorizontal();
    }

}
