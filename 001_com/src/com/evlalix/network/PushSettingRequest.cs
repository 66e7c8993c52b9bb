
/*
 * Sends one push setting, its type and whether it is active, through auth_pushsetting; it derives
 * from VoidRequest rather than PayloadRequest.
 */
namespace com.evlalix.network {
	internal class PushSettingRequest : VoidRequest {
		MsgAuthPushsettingRequest req;

		internal PushSettingRequest(LzServer server, string type, bool active) :base(server, true) {
			req = new MsgAuthPushsettingRequest();
			req.Type_setting = type;
			req.Value = active;
		}

		protected override void Send(API.APIClient api) {
			api.auth_pushsetting(req, ApiCallback, this.ErrorCallback);
		}
	}
}
