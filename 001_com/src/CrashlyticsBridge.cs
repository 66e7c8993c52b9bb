/*
 * Passes the user id to crash reporting through a lazily created Android activity wrapper. In the
 * editor it does nothing.
 */
using QUARIZA;

public static class CrashlyticsBridge
{
	private static AndroidActivity android;
	static AndroidActivity Android {
		get {
			// Created on first use and reused for every later call.
			if (android == null)
			{
				android = new AndroidActivity("com.unity3d.player.UnityPlayer");
			}
			return android;
		}
	}

	public static void SetUserInfo(string userId)
	{
		if(core.ex.Platform.isEditor) return;
		Android.Call("crashlyticsSetUserName", userId);
	}
}
