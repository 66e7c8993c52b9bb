/*
 * Requests recommended friends with no arguments. Preprocess converts each recommended member to
 * local time.
 */
using UnityEngine;
using LitJson;

namespace com.evlalix.network {
	class RecommendFriendRequest : PayloadRequest<MsgFriendRecommendResponse> {
		internal RecommendFriendRequest(LzServer server) : base(server)
		{
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_recommend(this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendRecommendResponse payload)
		{
			payload.Members.ForEachEx((MsgLegionMember f)=>f.ToLocalTime());
		}
	}
}
