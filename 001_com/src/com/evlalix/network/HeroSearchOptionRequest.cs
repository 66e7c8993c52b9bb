/*
 * Requests tavern building data and passes the response's Search through LocalTime.ToLocalTime in
 * Preprocess.
 */
namespace com.evlalix.network {
	class HeroSearchOptionRequest : PayloadRequest<MsgBuildingTavernResponse> {
		internal HeroSearchOptionRequest(LzServer server) : base(server) {
		}

		protected override void Send(API.APIClient api) {
			api.building_tavern (this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgBuildingTavernResponse payload) {
			LocalTime.ToLocalTime(payload.Search);
		}
	}
}
