/*
 * Sends a hero id with a protection flag to hero_protect, then converts the returned hero's times
 * to local time.
 */
using API;

namespace com.evlalix.network {
	internal class ProtectHeroRequest : PayloadRequest<MsgHeroProtectResponse> {
		private MsgHeroProtectRequest req;
		
		internal ProtectHeroRequest(LzServer server, string heroId, bool protect) : base(server) {
			req = new MsgHeroProtectRequest();
			req.Hero_id = heroId;
            req.Is_protected = protect;
		}
		
		protected override void Send(APIClient api) {
			api.hero_protect(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroProtectResponse payload) {
			payload.Hero.ToLocalTime();
		}
	}
}
