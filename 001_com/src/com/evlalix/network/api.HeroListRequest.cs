/*
 * Calls hero_index like HeroIndexRequest but never sets Reset_new. Preprocess converts regular and
 * supporter heroes' times to local time.
 */
using API;

namespace com.evlalix.network {
	internal class HeroListRequest : PayloadRequest<MsgHeroIndexResponse> {
    	private MsgHeroIndexRequest req = new MsgHeroIndexRequest();
		internal HeroListRequest(LzServer server) : base(server) {
            req = new MsgHeroIndexRequest();
		}
		
		protected override void Send(APIClient api) {
			api.hero_index(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroIndexResponse payload) {
			payload.Heroes.ForEachEx<MsgHero>(h => h.ToLocalTime());
            payload.Supporter_heroes.ForEachEx<MsgHero>(h => h.ToLocalTime());
		}
	}
}
