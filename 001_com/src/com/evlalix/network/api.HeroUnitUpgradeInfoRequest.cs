/*
 * Asks hero_unitupgradeinfo about one hero by id and leaves the response unchanged, doing the same
 * as HeroUnitInfoRequest.
 */
using API;

namespace com.evlalix.network {
	internal class HeroUnitUpgradeInfoRequest : PayloadRequest<MsgHeroUnitupgradeinfoResponse> {
		private MsgHeroUnitupgradeinfoRequest req;
		
		internal HeroUnitUpgradeInfoRequest(LzServer server, string heroId) : base(server) {
			req = new MsgHeroUnitupgradeinfoRequest();
			req.Hero_id = heroId;
		}
		
		protected override void Send(APIClient api) {
			api.hero_unitupgradeinfo(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroUnitupgradeinfoResponse payload) {
		}
	}
}
