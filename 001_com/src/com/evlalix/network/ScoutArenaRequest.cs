/*
 * Scouts an arena target by id through arena_scout. Each returned hero is converted to local time
 * before the shared success callbacks receive the payload.
 */
using valvanor.threading;

namespace com.evlalix.network {
	internal class ScoutArenaRequest : PayloadRequest<MsgArenaScoutResponse> {
		private MsgArenaScoutRequest req;
		
		internal ScoutArenaRequest(LzServer server, string targetId) : base (server) {
			this.req = new MsgArenaScoutRequest();
			req.Target_id = targetId;
		}
	
		protected override void Send(API.APIClient api) {
			api.arena_scout(req, ApiCallback, this.ErrorCallback);
		}
	
		protected override void Preprocess(MsgArenaScoutResponse payload) {
			payload.Heroes.ForEachEx((MsgHero h) => {
				h.ToLocalTime();
			});
		}
	}
}
