
/*
 * Runs one roulette by id, optionally as a free use, through building_roulette; the updated
 * roulettes and lord data are converted to local time. Here the server is the last constructor
 * argument, not the first.
 */
namespace com.evlalix.network {
	internal class SlotMachineRunRequest : PayloadRequest<MsgBuildingRouletteResponse> {
		private MsgBuildingRouletteRequest req;
		
		internal SlotMachineRunRequest(string roulette_id, bool is_free_use, LzServer server) : base (server) {
			this.req = new MsgBuildingRouletteRequest();
			this.req.Roulette_id = roulette_id;
			this.req.Is_free_use = is_free_use;
		}
	
		protected override void Send(API.APIClient api) {
			api.building_roulette(req, ApiCallback, this.ErrorCallback);
		}
	
		protected override void Preprocess(MsgBuildingRouletteResponse payload) {
			payload.Roulettes.ForEachEx((MsgRoulette e) => {
				e.ToLocalTime();
			});
			payload.Lord.ToLocalTime();
		}
	}
}
