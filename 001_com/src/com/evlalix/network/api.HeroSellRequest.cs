/*
 * Sends a request built by the caller to hero_sell as it is, and converts the response's lord
 * summary times to local time.
 */
using API;

namespace com.evlalix.network {
	internal class HeroSellRequest : PayloadRequest<MsgHeroSellResponse> {
		private MsgHeroSellRequest req;
		
		internal HeroSellRequest(LzServer server, MsgHeroSellRequest req) : base(server) {
			this.req = req;
		}
		
		protected override void Send(APIClient api) {
			api.hero_sell(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroSellResponse payload) {
			payload.Lord_simple.ToLocalTime();
		}
	}
}
