/*
 * Signs up through auth_signupdp with Core.AccessToken, which is read when the call is first
 * issued rather than at construction; no planet id is set.
 */
using QUARIZA;

namespace com.evlalix.network {
	internal class SignUpDpRequest : PayloadRequest<MsgAuthSignupdpResponse> {

		internal SignUpDpRequest(LzServer server) : base(server) {
		}

		protected override void Send(API.APIClient api) {
			MsgAuthSignupdpRequest req = new MsgAuthSignupdpRequest();
			req.Access_token = Core.AccessToken;
			api.auth_signupdp(req, ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgAuthSignupdpResponse payload) {
		}
	}
}
