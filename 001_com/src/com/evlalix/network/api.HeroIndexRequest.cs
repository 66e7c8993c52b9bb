/*
 * Requests the hero list through hero_index. Preprocess converts the times of every regular and
 * every supporter hero to local time.
 */
using API;

namespace com.evlalix.network {
	internal class HeroIndexRequest : PayloadRequest<MsgHeroIndexResponse> {
        private MsgHeroIndexRequest req = new MsgHeroIndexRequest();
        
		internal HeroIndexRequest(LzServer server) : base(server) {
		}
		
		protected override void Send(APIClient api) {
			// Set inside Send, so every send of this request carries the flag as true.
			req.Reset_new = true;
			api.hero_index(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroIndexResponse payload) {
			payload.Heroes.ForEachEx(h => {
				h.ToLocalTime();
			});
            payload.Supporter_heroes.ForEachEx(h => {
				h.ToLocalTime();
			});
		}
	}
}
