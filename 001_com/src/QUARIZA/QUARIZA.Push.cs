/*
 * Wraps local notifications by passing them to AndroidConnect, and exposes a settable static
 * delegate for receiving a push token; the constructor and Initialize do nothing.
 */
using UnityEngine;

namespace QUARIZA
{
	public class Push
	{
		public delegate void OnRegisteredCallback(string pushToken);

		public static OnRegisteredCallback OnRegistered { get; set; }

		public Push ()
		{

		}

		public static void Initialize () {
			
		}

		public static void CancelLocalNotifications() {
			AndroidConnect.CancelLocalNotifications();
		}

		public static void LocalNotification(int delaySec, string message) {
			AndroidConnect.RegisterLocalNotification(delaySec, message);
		}
	}
}
