/*
 * Sends land_invaderdone for one field id. Preprocess fills missing data, then converts times on
 * the lord, each party hero and the report.
 */
using UnityEngine;
using com.evlalix;
using com.evlalix.network;

namespace com.evlalix.network {
	class AttackExploreDevanDoneRequest : PayloadRequest<MsgLandInvaderdoneResponse> {
		MsgLandInvaderdoneRequest req;
		
		internal AttackExploreDevanDoneRequest(LzServer server, string fieldId) : base(server) {
			req = new MsgLandInvaderdoneRequest();
			req.Field_id = fieldId;
		}

		protected override void Send(API.APIClient api){
			api.land_invaderdone(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgLandInvaderdoneResponse payload)
		{
			payload.ReplaceMissing();
			payload.Lord_simple.ToLocalTime();
			payload.Party_heroes.ForEachEx(h=>{h.ToLocalTime();});
			payload.Report.ToLocalTime();
		}
	}
}
