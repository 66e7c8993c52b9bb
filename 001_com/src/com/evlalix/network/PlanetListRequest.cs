
/*
 * Fetches the planet list through auth_planetlist using an access token given at construction;
 * Preprocess leaves the payload unchanged.
 */
namespace com.evlalix.network {
	internal class PlanetListRequest : PayloadRequest<MsgAuthPlanetlistResponse> {
		private MsgAuthPlanetlistRequest req;

		internal PlanetListRequest(LzServer server, string accessToken) : base (server) {
			this.req = new MsgAuthPlanetlistRequest();
			this.req.Dp_access_token = accessToken;
		}

		protected override void Send(API.APIClient api) {
			api.auth_planetlist(req, ApiCallback, this.ErrorCallback);

		}

		protected override void Preprocess(MsgAuthPlanetlistResponse payload) {
		}
	}
}
