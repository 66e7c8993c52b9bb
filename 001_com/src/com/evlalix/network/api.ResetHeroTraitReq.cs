/*
 * Asks hero_resettraitinfo about one hero by id and leaves the response unchanged, unlike
 * ResetHeroTraitRequest, which sends to hero_resettraitpoint.
 */
using API;

namespace com.evlalix.network {
	internal class ResetHeroTraitInfoRequest : PayloadRequest<MsgHeroResettraitinfoResponse> {
		private MsgHeroResettraitinfoRequest req;
		
		internal ResetHeroTraitInfoRequest(LzServer server, string heroId) : base(server) {
			req = new MsgHeroResettraitinfoRequest();
			req.Hero_id = heroId;
		}
		
		protected override void Send(APIClient api) {
			api.hero_resettraitinfo(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroResettraitinfoResponse payload) {
		}
	}
}
