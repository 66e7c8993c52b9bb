/*
 * Calls legion_check with the given lord id as the target. Preprocess converts that response's
 * lord summary and each returned hero's times to local time.
 */
using API;

namespace com.evlalix.network {
	internal class LordHeroListRequest : PayloadRequest<MsgLegionCheckResponse> {
    	private MsgLegionCheckRequest req = new MsgLegionCheckRequest();
        
		internal LordHeroListRequest(LzServer server, string lordId) : base(server) {
            // Replaces the initializer's instance, so each request sends only this target.
            req = new MsgLegionCheckRequest();
			req.Target_id = lordId;
		}
		
		protected override void Send(APIClient api) {
			api.legion_check(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgLegionCheckResponse payload) {
            payload.Lord_simple.ToLocalTime();
			payload.Heroes.ForEachEx<MsgHero>(h => h.ToLocalTime());
		}
	}
}
