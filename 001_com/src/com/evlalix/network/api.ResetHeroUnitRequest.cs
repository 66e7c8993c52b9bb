/*
 * Sends a hero id to hero_unitreset2 with the Is_first flag taken from the caller's argument.
 * Preprocess converts the returned hero's and lord's times to local time.
 */
using API;

namespace com.evlalix.network {
	internal class ResetHeroUnitRequest : PayloadRequest<MsgHeroUnitreset2Response> {
		private MsgHeroUnitreset2Request req;
		
		internal ResetHeroUnitRequest(LzServer server, string heroId, bool isFrist) : base(server) {
			req = new MsgHeroUnitreset2Request();
			req.Hero_id = heroId;
            req.Is_first = isFrist;
		}
		
		protected override void Send(APIClient api) {
			api.hero_unitreset2(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroUnitreset2Response payload) {
			payload.Hero.ToLocalTime();
            payload.Lord.ToLocalTime();
		}
	}
}
