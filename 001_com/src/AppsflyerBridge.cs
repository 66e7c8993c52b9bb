/*
 * Static entry points for attribution calls: init, user id, event tracking by dictionary or by
 * parameter list, and purchase tracking. Every method body is empty, so each call returns with no
 * effect.
 */
using System.Collections.Generic;

public static class AppsflyerBridge {
	public static void Init() {
	}
	
	public static void SetUserId(string userId) {
	}
	
	public static void TrackEvent(object trackId, Dictionary<string, string> data) {
	}
	
	public static void TrackEvent(object trackId, params object[] param) {
	}
	
	public static void TrackPurchase(string productId, string currencyCode, double price, string campaignId = null) {
	}
}
