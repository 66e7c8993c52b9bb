/*
 * Searches for members by a user id. Preprocess converts each member found to local time before
 * the result is used.
 */
using UnityEngine;
using LitJson;

namespace com.evlalix.network {
	class SearchFriendRequest : PayloadRequest<MsgFriendSearchResponse> {
		MsgFriendSearchRequest req;

		internal SearchFriendRequest(LzServer server, string userId) : base(server)
		{
			req = new MsgFriendSearchRequest();
			req.User_id = userId;
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_search(req, this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendSearchResponse payload)
		{
			payload.Members.ForEachEx((MsgLegionMember f)=>f.ToLocalTime());
		}
	}
}
