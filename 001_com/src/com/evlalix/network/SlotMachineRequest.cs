
/*
 * Fetches the roulette list through building_roulettelist and converts each roulette to local time
 * before callers get the payload.
 */
namespace com.evlalix.network {
	internal class SlotMachineRequest : PayloadRequest<MsgBuildingRoulettelistResponse> {

		internal SlotMachineRequest(LzServer server) : base (server) {
		}

		protected override void Send(API.APIClient api) {
			api.building_roulettelist(ApiCallback, this.ErrorCallback);
		}
	
		protected override void Preprocess(MsgBuildingRoulettelistResponse payload) {
			payload.Roulettes.ForEachEx((MsgRoulette e) => {
				e.ToLocalTime();
			});
		}
		
	}
}
