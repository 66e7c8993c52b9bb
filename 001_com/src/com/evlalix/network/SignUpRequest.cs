/*
 * Signs up through auth_signupdp for a chosen planet id, with the token read from Core.AccessToken
 * at construction; the payload passes through unchanged.
 */
using QUARIZA;

namespace com.evlalix.network {
	internal class SignUpRequest : PayloadRequest<MsgAuthSignupdpResponse> {
		private MsgAuthSignupdpRequest req;

		internal SignUpRequest(LzServer server, int planetId) : base(server) {
			this.req = new MsgAuthSignupdpRequest();
			req.Access_token = Core.AccessToken;
			req.Planet_id = planetId;
		}

		protected override void Send(API.APIClient api) {
			api.auth_signupdp(req, ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgAuthSignupdpResponse payload) {
		}
	}
}
