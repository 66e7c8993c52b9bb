/*
 * Sends a hero id to hero_resettraitpoint. Preprocess converts both the returned hero's and the
 * lord's times to local time.
 */
using API;

namespace com.evlalix.network {
	internal class ResetHeroTraitRequest : PayloadRequest<MsgHeroResettraitpointResponse> {
		private MsgHeroResettraitpointRequest req;
		
		internal ResetHeroTraitRequest(LzServer server, string heroId) : base(server) {
			req = new MsgHeroResettraitpointRequest();
			req.Hero_id = heroId;
		}
		
		protected override void Send(APIClient api) {
			api.hero_resettraitpoint(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroResettraitpointResponse payload) {
			payload.Hero.ToLocalTime();
            payload.Lord.ToLocalTime();
		}
	}
}
