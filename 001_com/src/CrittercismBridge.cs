/*
 * Thin static wrapper over the Crittercism Android plugin. Init turns on logcat reporting and tags
 * reports with the build version. The other methods forward the user name, handled exceptions and
 * custom values.
 */
using System;
using QUARIZA;

public static class CrittercismBridge
{
	static string APP_ID {
		get {
			return PlatformConfig.CRITTERCISM;
		}
	}

	public static void Init()
	{
		var config = new CrittercismConfig ();
		config.SetLogcatReportingEnabled (true);
		config.SetCustomVersionName (BuildConfig.VERSION);
		CrittercismAndroid.Init (APP_ID, config);
	}

	public static void SetUsername(string UserName)
	{
		CrittercismAndroid.SetUsername(UserName);
	}

	public static void LogHandledException(Exception e)
	{
		CrittercismAndroid.LogHandledException(e);
	}

	/// <summary>
	/// The parameters arrive as value then key, but are passed on as key then value.
	/// </summary>
	public static void SetValue(string value, string key)
	{
		CrittercismAndroid.SetValue(key, value);
	}
}
