/*
 * Sends a friend-break request for one friend id. Preprocess is empty, so the response payload is
 * left unchanged.
 */
namespace com.evlalix.network {
	class RemoveFriendRequest : PayloadRequest<MsgFriendBreakResponse> {
		MsgFriendBreakRequest req;

		internal RemoveFriendRequest(LzServer server, string friendId) : base(server)
		{
			req = new MsgFriendBreakRequest();
			req.Friend_id = friendId;
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_break(req, this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendBreakResponse payload)
		{
		}
	}
}
