/*
 * Sends a follower-list request object supplied by the caller. The constructor first changes that
 * object, replacing a null social id list with an empty one and a null social type with an empty
 * string. The response's friends, recommended friends and social friends are all converted to
 * local time.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

namespace com.evlalix.network {
	class FollowerListRequest : PayloadRequest<MsgFriendFollowerlistResponse> {
		MsgFriendFollowerlistRequest req;

		internal FollowerListRequest(LzServer server, MsgFriendFollowerlistRequest req) : base(server)
		{
			this.req = req;
			if(req.Social_ids == null) {
				req.Social_ids = new List<string>();
			}
			if(string.IsNullOrEmpty(req.Social_type)) {
				req.Social_type = "";
			}
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_followerlist(req, this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendFollowerlistResponse payload)
		{
			payload.Friends.ForEachEx((MsgFriend f)=>f.ToLocalTime());
			payload.Recommend_friends.ForEachEx((MsgLegionMember m)=>m.ToLocalTime());
			payload.Social_friends.ForEachEx((MsgSocialFriend f)=>f.ToLocalTime());
		}
	}
}
