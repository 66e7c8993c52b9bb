/*
 * Starts sign-out through auth_signoutrequest. Preprocess overwrites Complete_available_in with
 * the value LocalTime.TimeLeftToLocalTime returns for it.
 */
using LitJson;
using API;
using com.evlalix.network;

namespace com.evlalix.network {
	internal class SecessionStartRequest : PayloadRequest<MsgAuthSignoutrequestResponse> {
		internal SecessionStartRequest(LzServer server) : base(server){
		}
		override protected void Send (APIClient api){
			api.auth_signoutrequest(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess (MsgAuthSignoutrequestResponse payload) {
			payload.Complete_available_in = LocalTime.TimeLeftToLocalTime(payload.Complete_available_in);
		}
	}
}
