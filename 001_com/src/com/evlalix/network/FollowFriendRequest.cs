/*
 * Sends a follow request for one lord id. Preprocess converts the newly added friend in the
 * response to local time.
 */
using UnityEngine;
using LitJson;

namespace com.evlalix.network {
	class FollowFriendRequest : PayloadRequest<MsgFriendFollowResponse> {
		MsgFriendFollowRequest req;

		public FollowFriendRequest(LzServer server, string lordId) : base(server)
		{
			req = new MsgFriendFollowRequest();
			req.Target_lord_id = lordId;
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_follow(req, this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendFollowResponse payload)
		{
			payload.Added_friend.ToLocalTime();
		}
	}
}
