/*
 * Sends a prebuilt land_invader request unchanged. Preprocess fills missing data, then localizes
 * field and report times.
 */
using UnityEngine;
using com.evlalix;
using com.evlalix.network;

namespace com.evlalix.network {
	class AttackExploreDevanRequest : PayloadRequest<MsgLandInvaderResponse> {
		MsgLandInvaderRequest req;
		
		internal AttackExploreDevanRequest(LzServer server, MsgLandInvaderRequest req) : base(server) {
			this.req = req;
		}

		protected override void Send(API.APIClient api){
			api.land_invader(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgLandInvaderResponse payload)
		{
			payload.ReplaceMissing();
			payload.Field.ToLocalTime();
			payload.Report.ToLocalTime();
		}
	}
}
