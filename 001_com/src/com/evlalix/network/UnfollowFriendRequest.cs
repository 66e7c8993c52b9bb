using UnityEngine;
using LitJson;

namespace com.evlalix.network {
	/// <summary>
	/// Stops following a lord: the counterpart of FollowFriendRequest, over the API's friend_unfollow.
	/// </summary>
	class UnfollowFriendRequest : PayloadRequest<MsgFriendUnfollowResponse> {
		MsgFriendUnfollowRequest req;

		public UnfollowFriendRequest(LzServer server, string lordId) : base(server)
		{
			req = new MsgFriendUnfollowRequest();
			req.Target_lord_id = lordId;
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_unfollow(req, this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendUnfollowResponse payload)
		{
		}
	}
}
