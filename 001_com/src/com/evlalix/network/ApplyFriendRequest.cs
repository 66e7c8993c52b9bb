/*
 * Sends a friend_apply call for the given target lord id; it derives from VoidRequest, so it
 * overrides only Send and has no Preprocess.
 */
namespace com.evlalix.network
{
	class ApplyFriendRequest : VoidRequest
	{	
		private MsgFriendApplyRequest req;

		internal ApplyFriendRequest(LzServer server, string friendId) : base(server, true) 
		{
			req = new MsgFriendApplyRequest();
			req.Target_lord_id = friendId;
		}

		protected override void Send(API.APIClient api) {
			api.friend_apply (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
	}
}
