/*
 * Starts Unity crash reporting once, outside the editor, with a version string such as
 * 1.2.0-abc1234 built from the version and at most seven revision characters.
 */
using UnityEngine;
using System;

public static class UnityCloudBridge
{
	static bool initialized = false;
	
	public static void Init(string userId = "")
	{
		if (!Application.isEditor)
		{
            string revision = BuildConfig.REVISION.Substring(0, Math.Min(BuildConfig.REVISION.Length, 7));
            string version = string.Format("{0}-{1}", BuildConfig.VERSION, revision);
            if(StringEx.IsNotEmpty(PlatformConfig.UNITY_CLOUD)) {
				if (!initialized) {
					initialized = true;
                    UnityEngine.CrashLog.CrashReporting.Init(PlatformConfig.UNITY_CLOUD, version, userId);
				}
			} else {
				Debug.LogWarning("No unity cloud id");
			}
		}
	}
}
