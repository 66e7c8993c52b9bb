// Stand-in for the Sway SDK (event analytics, in-app messages and push registration): the
// service is not here, so events go nowhere, there are never in-app messages ("[]") nor a push
// token, and only the settings and the running timed events are held.
using System;
using System.Collections.Generic;

public static class Sway
{
	static readonly Dictionary<string, DateTime> timedEvents = new Dictionary<string, DateTime>();
	static readonly HashSet<string> disabledActions = new HashSet<string>();

	public static string GameLanguage { get; private set; }
	public static string UserID { get; private set; }
	public static string IAMUserID { get; private set; }

	public static void setGameLanguage(string language) {
		GameLanguage = language;
	}

	public static void setUserID(string userId) {
		UserID = userId;
	}

	public static void setIAM(string userId) {
		IAMUserID = userId;
	}

	public static void trackEvent(string eventName, Dictionary<string, string> properties) {
	}

	/// <summary>
	/// Starts timing the event; when it is already being timed, restart says whether the clock
	/// starts again or keeps its first start.
	/// </summary>
	public static void trackTimedEventBegin(string eventName, Dictionary<string, string> properties, bool restart = true) {
		if (restart || !timedEvents.ContainsKey(eventName)) {
			timedEvents[eventName] = DateTime.UtcNow;
		}
	}

	/// <summary>Ends the timing of the event; an event not being timed is ignored.</summary>
	public static void trackTimedEventEnd(string eventName, Dictionary<string, string> properties) {
		timedEvents.Remove(eventName);
	}

	/// <summary>The waiting in-app messages as a JSON array; there are none without the service.</summary>
	public static string checkIAM() {
		return "[]";
	}

	/// <summary>Marks the actions of a message group as used.</summary>
	public static void disableAction(string messageSerialGroup) {
		disabledActions.Add(messageSerialGroup);
	}

	/// <summary>No push service, so no registration id.</summary>
	public static string getPushRegistrationId() {
		return string.Empty;
	}
}
