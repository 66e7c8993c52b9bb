/*
 * Sends hero_unitupgrade a hero id, a unit id and a flag for using a book. Preprocess converts the
 * returned hero's and lord's times to local time.
 */
using API;

namespace com.evlalix.network {
	internal class UpgradeHeroUnitRequest : PayloadRequest<MsgHeroUnitupgradeResponse> {
		private MsgHeroUnitupgradeRequest req;
		internal UpgradeHeroUnitRequest(LzServer server, string heroId, string unitId, bool useBook) : base(server) {
			req = new MsgHeroUnitupgradeRequest();
			req.Hero_id = heroId;
            req.Unit_id = unitId;
            req.Use_book = useBook;
		}
		
		protected override void Send(APIClient api) {
			api.hero_unitupgrade(req, ApiCallback, this.ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroUnitupgradeResponse payload) {
			payload.Hero.ToLocalTime();
			payload.Lord.ToLocalTime();
		}
	}
}
