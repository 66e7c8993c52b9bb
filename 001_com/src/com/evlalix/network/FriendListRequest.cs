/*
 * Requests the friend list with no arguments. Preprocess converts each returned friend and each
 * applicant to local time.
 */
using UnityEngine;
using LitJson;

namespace com.evlalix.network {
	class FriendListRequest : PayloadRequest<MsgFriendListResponse> {
		internal FriendListRequest(LzServer server) : base(server)
		{
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_list(this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendListResponse payload)
		{
			payload.Friends.ForEachEx((MsgFriend f)=>f.ToLocalTime());
			payload.Applicants.ForEachEx((MsgLegionMember a)=>a.ToLocalTime());
		}
	}
}
