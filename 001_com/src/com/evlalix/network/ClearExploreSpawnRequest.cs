/*
 * Sends land_pioneer with a request message supplied by the caller; Preprocess calls ToLocalTime
 * on the lord, the field, each gain and each party hero.
 */
using System.Collections.Generic;

namespace com.evlalix.network {
	class ClearExploreSpawnRequest : PayloadRequest<MsgLandPioneerResponse>
	{	
		private MsgLandPioneerRequest req;

		internal ClearExploreSpawnRequest(LzServer server, MsgLandPioneerRequest req) : base(server) 
		{
			this.req = req;
			// Replaces Param_ids on the caller's object with a new empty list, so any ids the
			// caller put there are dropped before sending.
			this.req.Param_ids = new List<string>();
		}
		protected override void Send(API.APIClient api) {
			api.land_pioneer (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandPioneerResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Gains.ForEach(g=>g.ToLocalTime());
			payload.Field.ToLocalTime();
			payload.Party_heroes.ForEach(h=>h.ToLocalTime());
		}
	}
}
