/*
 * Sends a prebuilt land_boss request unchanged. Preprocess fills missing payload data, then
 * localizes the report and field times.
 */
using UnityEngine;
using com.evlalix;
using com.evlalix.network;

namespace com.evlalix.network {
	class AttackExploreBossRequest : PayloadRequest<MsgLandBossResponse>
	{
		MsgLandBossRequest req;
		
		internal AttackExploreBossRequest(LzServer server, MsgLandBossRequest req) : base(server) {
			this.req = req;
		}

		protected override void Send(API.APIClient api){
			api.land_boss(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandBossResponse payload)
		{
			payload.ReplaceMissing();
			payload.Report.ToLocalTime();
			payload.Field.ToLocalTime();
		}
	}
}
