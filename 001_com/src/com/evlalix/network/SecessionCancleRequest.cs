/*
 * Calls auth_signoutcancel with no request body, passing true as the second argument to the
 * VoidRequest base.
 */
using LitJson;
using API;
using com.evlalix.network;

namespace com.evlalix.network {
	internal class SecessionCancleRequest : VoidRequest {
		internal SecessionCancleRequest(LzServer server) : base(server, true){
		}
		override protected void Send (APIClient api){
			api.auth_signoutcancel(ApiCallback, ErrorCallback);
		}
	}
}
