using UnityEngine;

/// <summary>
/// The current activity of an Android player class, as a Java object: calls go through the engine's
/// Java bridge to the activity that the class holds as currentActivity.
/// </summary>
public class AndroidActivity
{
    private readonly AndroidJavaObject activity;

    public AndroidActivity(string playerClassName)
    {
        AndroidJavaClass player = new AndroidJavaClass(playerClassName);
        activity = player.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public void Call(string methodName, params object[] args)
    {
        activity.Call(methodName, args);
    }

    public T Call<T>(string methodName, params object[] args)
    {
        return activity.Call<T>(methodName, args);
    }

    public void ShowAlertMessage(string title, string message, string button)
    {
        activity.Call("showAlertMessage", title, message, button);
    }

    public void ShowNotification(string title, string message, string ticker, string icon)
    {
        activity.Call("showNotification", title, message, ticker, icon);
    }
}
