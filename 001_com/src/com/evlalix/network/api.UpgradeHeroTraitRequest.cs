/*
 * Sends hero_traitpoint a hero id and a trait slot id. Preprocess converts the returned lord's and
 * hero's times to local time.
 */
using API;

namespace com.evlalix.network {
	internal class UpgradeHeroTraitRequest : PayloadRequest<MsgHeroTraitpointResponse> {
		private MsgHeroTraitpointRequest req;
	
		internal UpgradeHeroTraitRequest(LzServer server, string heroId, string slotId) : base(server) {
			req = new MsgHeroTraitpointRequest();
			req.Hero_id = heroId;
			req.Slot_id = slotId;
		}
		
		protected override void Send(APIClient api) {
			api.hero_traitpoint(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroTraitpointResponse payload) {
            payload.Lord.ToLocalTime();
            payload.Hero.ToLocalTime();
		}
	}
}
