/*
 * Sends a friend reject for one applicant id as a VoidRequest, so no response payload is
 * preprocessed here.
 */
namespace com.evlalix.network {
	class RejectFriendRequest : VoidRequest {
		MsgFriendRejectRequest	req;

		internal RejectFriendRequest(LzServer server, string friendId) : base(server, true)
		{
			req = new MsgFriendRejectRequest();
			req.Applicant_id = friendId;
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_reject(req, this.ApiCallback, this.ErrorCallback);
		}
	}
}
