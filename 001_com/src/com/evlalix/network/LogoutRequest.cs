/*
 * Logs out through auth_delete with no request body, and passes true to the VoidRequest base.
 */
namespace com.evlalix.network
{
	class LogoutRequest : VoidRequest
	{
		internal LogoutRequest(LzServer server)
			: base(server, true)
		{
		}
		
		protected override void Send(API.APIClient api)
		{
			api.auth_delete(new API.SuccessCallback(this.ApiCallback),
			                new API.FailCallback(this.ErrorCallback));
		}
	}
}
