/*
 * Requests sign-out info through auth_signoutinfo. Preprocess overwrites Complete_available_in
 * with the value LocalTime.TimeLeftToLocalTime returns for it.
 */
using LitJson;
using API;
using com.evlalix.network;

namespace com.evlalix.network {
	internal class SecessionInfoRequest : PayloadRequest<MsgAuthSignoutinfoResponse> {
		internal SecessionInfoRequest(LzServer server) : base(server){
		}
		override protected void Send (APIClient api){
			api.auth_signoutinfo(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess (MsgAuthSignoutinfoResponse payload) {
			payload.Complete_available_in = LocalTime.TimeLeftToLocalTime(payload.Complete_available_in);
		}
	}
}
