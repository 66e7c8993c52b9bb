// Replacement for BestHTTP's hidden runner object: a MonoBehaviour kept across scenes whose
// Update delivers finished requests to their callbacks on the engine's main thread.
using System.Collections.Generic;
using UnityEngine;

namespace BestHTTP
{
	public class HTTPUpdateDelegator : MonoBehaviour
	{
		static HTTPUpdateDelegator instance;
		static readonly Queue<HTTPRequest> finished = new Queue<HTTPRequest>();

		/// <summary>Makes the runner object if there is none yet; called from the main thread.</summary>
		public static void CheckInstance() {
			if (instance == null) {
				GameObject go = new GameObject("HTTP Update Delegator");
				Object.DontDestroyOnLoad(go);
				instance = go.AddComponent<HTTPUpdateDelegator>();
			}
		}

		internal static void Finished(HTTPRequest request) {
			lock (finished) {
				finished.Enqueue(request);
			}
		}

		void Update() {
			while (true) {
				HTTPRequest request;
				lock (finished) {
					if (finished.Count == 0) {
						break;
					}
					request = finished.Dequeue();
				}
				request.CallCallback();
			}
		}

		void OnDestroy() {
			if (instance == this) {
				instance = null;
			}
		}
	}
}
