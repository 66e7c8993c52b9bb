/*
 * Scouts a legion target by id through legion_scout, converting each hero in the reply to local
 * time.
 */
using valvanor.threading;

namespace com.evlalix.network {
	internal class ScoutRequest : PayloadRequest<MsgLegionScoutResponse> {
		private MsgLegionScoutRequest req;

		internal ScoutRequest(LzServer server, string targetId, bool block) : base (server) {
			this.req = new MsgLegionScoutRequest();
			req.Target_id = targetId;
			// Passing false shows no network blocker and turns off automatic resends on server
			// errors.
			this.blockInput = block;
		}

		protected override void Send(API.APIClient api) {
			api.legion_scout(req, ApiCallback, this.ErrorCallback);				
		}

		protected override void Preprocess(MsgLegionScoutResponse payload) {
			payload.Heroes.ForEachEx((MsgHero h) => {
				h.ToLocalTime();
			});
		}
	}
}
