/*
 * Sends auth_alert with no parameters. Preprocess then converts the response's time fields to
 * local time before the payload is handed on.
 */
using UnityEngine;
using com.evlalix;
using com.evlalix.network;


namespace com.evlalix.network{
	/// <summary>
	/// Alerts request.
	/// </summary>
	class AlertRequest : PayloadRequest<MsgAuthAlertResponse> {
		internal AlertRequest(LzServer server) : base(server) {
		}

		protected override void Send(API.APIClient api){
			api.auth_alert(ApiCallback, ErrorCallback);
		}

		protected override void Preprocess (MsgAuthAlertResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Alert.ToLocalTime();
			// Unlike the other fields, this value is assigned back from TimeLeftToLocalTime
			// instead of being converted by a call whose result is discarded.
			payload.Rune_event_expires_in = payload.Rune_event_expires_in.TimeLeftToLocalTime();
			payload.Elite_simple.ToLocal();
			payload.Legion_rankers.ForEachEx(legion=>{legion.ToLocalTime();});
			payload.Mission_quest_simple.ToLocalTime();
		}
	}
}
