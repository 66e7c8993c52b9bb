/*
 * Calls auth_signoutcomplete with no request body, passing true as the second argument to the
 * VoidRequest base.
 */
using LitJson;
using API;
using com.evlalix.network;

namespace com.evlalix.network {
	internal class SecessionAcceptRequest : VoidRequest {
		internal SecessionAcceptRequest(LzServer server) : base(server, true){
		}
		override protected void Send (APIClient api){
			api.auth_signoutcomplete(ApiCallback, ErrorCallback);
		}
	}
}
