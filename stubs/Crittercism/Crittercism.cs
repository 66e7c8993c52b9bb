// Stand-in for the Crittercism crash-reporting SDK (Android plugin): there is no crash service,
// so the configuration, user name, values and handled exceptions are only held in memory.
using System;
using System.Collections.Generic;

public class CrittercismConfig
{
	public bool LogcatReportingEnabled { get; private set; }
	public string CustomVersionName { get; private set; }

	public void SetLogcatReportingEnabled(bool enabled) {
		LogcatReportingEnabled = enabled;
	}

	public void SetCustomVersionName(string versionName) {
		CustomVersionName = versionName;
	}
}

public static class CrittercismAndroid
{
	static readonly Dictionary<string, string> values = new Dictionary<string, string>();

	public static string AppId { get; private set; }
	public static CrittercismConfig Config { get; private set; }
	public static string Username { get; private set; }
	public static Exception LastHandledException { get; private set; }

	public static void Init(string appId, CrittercismConfig config) {
		AppId = appId;
		Config = config;
	}

	public static void SetUsername(string username) {
		Username = username;
	}

	public static void SetValue(string key, string value) {
		values[key] = value;
	}

	public static string GetValue(string key) {
		string value;
		return values.TryGetValue(key, out value) ? value : null;
	}

	public static void LogHandledException(Exception e) {
		LastHandledException = e;
	}
}
