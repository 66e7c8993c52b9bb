/*
 * Sends friend_lppick with the pick count from the constructor and calls ToLocalTime on the lord
 * in the response.
 */
namespace com.evlalix.network {
	class OpenLPBoxRequest : PayloadRequest<MsgFriendLppickResponse>
	{	
		private MsgFriendLppickRequest req;

		internal OpenLPBoxRequest(LzServer server, int count) : base(server)
		{
			req = new MsgFriendLppickRequest();
			req.Pick_count = count;
		}
		protected override void Send(API.APIClient api) {
			api.friend_lppick (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgFriendLppickResponse payload)
		{
			payload.Lord.ToLocalTime();
		}
	}
}
