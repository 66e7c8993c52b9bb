/*
 * Calls hero_sellinfo without a request body and leaves the response unchanged.
 */
using API;

namespace com.evlalix.network {
	internal class HeroSellInfoRequest : PayloadRequest<MsgHeroSellinfoResponse> {
		internal HeroSellInfoRequest(LzServer server) : base(server) {
		}
		
		protected override void Send(APIClient api) {
			api.hero_sellinfo(ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroSellinfoResponse payload) {
		}
	}
}
