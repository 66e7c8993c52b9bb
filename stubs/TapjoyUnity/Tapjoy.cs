// Stand-in for the Tapjoy SDK (TapjoyUnity): offers and event tracking are a remote service that
// is not here, so the SDK never connects, placements never get content, and tracked events and
// user settings are only held in memory.
using System.Collections.Generic;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		public delegate void OnViewWillCloseHandler(int viewType);

		/// <summary>Raised when an offer view closes; no view ever opens here.</summary>
		public static event OnViewWillCloseHandler OnViewWillClose;

		static readonly Dictionary<int, string> cohorts = new Dictionary<int, string>();

		/// <summary>Never true: there is no Tapjoy service to connect to.</summary>
		public static bool IsConnected {
			get { return false; }
		}

		public static string UserID { get; private set; }

		public static int UserLevel { get; private set; }

		public static void SetUserID(string id) {
			UserID = id;
		}

		public static void SetUserLevel(int level) {
			UserLevel = level;
		}

		public static void SetUserCohortVariable(int index, string value) {
			cohorts[index] = value;
		}

		public static string GetUserCohortVariable(int index) {
			string value;
			return cohorts.TryGetValue(index, out value) ? value : null;
		}

		/// <summary>Not connected, so the event is dropped.</summary>
		public static void TrackEvent(string category, string name, string parameter1, string parameter2, long value) {
		}

		public static void TrackEvent(string category, string name, long value) {
		}

		public static void TrackPurchase(string productId, string currencyCode, double productPrice, string campaignId) {
		}
	}

	/// <summary>
	/// An offer placement. Content is requested from a service that is not here, so it is never
	/// ready and ShowContent shows nothing.
	/// </summary>
	public class TJPlacement
	{
		public string Name { get; private set; }

		public bool IsRequested { get; private set; }

		TJPlacement(string name) {
			Name = name;
		}

		public static TJPlacement CreatePlacement(string placementName) {
			return new TJPlacement(placementName);
		}

		public void RequestContent() {
			IsRequested = true;
		}

		public bool IsContentReady() {
			return false;
		}

		public void ShowContent() {
		}
	}
}
