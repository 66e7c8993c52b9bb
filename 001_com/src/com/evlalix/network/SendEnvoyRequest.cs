/*
 * Sends friend_exchange to one friend by id and calls ToLocalTime on both the lord and the
 * exchanged friend in the response.
 */
namespace com.evlalix.network
{
	class SendEnvoyRequest : PayloadRequest<MsgFriendExchangeResponse>
	{	
		private MsgFriendExchangeRequest req;
		
		internal SendEnvoyRequest(LzServer server, string friendId) : base(server) 
		{
			req = new MsgFriendExchangeRequest();
			req.Friend_id = friendId;
		}
		protected override void Send(API.APIClient api) {
			api.friend_exchange (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgFriendExchangeResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Exchanged_friend.ToLocalTime();
		}
	}
}
