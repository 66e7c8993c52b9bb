/*
 * Sends a friend list request that carries social friend ids, using an empty list when none are
 * given. Preprocess replaces each missing response list with an empty one. It then converts each
 * social friend, applicant, friend and recommended friend to local time.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

namespace com.evlalix.network {
	class SocialFriendRequest : PayloadRequest<MsgFriendList2Response> {
		MsgFriendList2Request	req;

		internal SocialFriendRequest(LzServer server, List<string> ids) : base(server)
		{
			req = new MsgFriendList2Request();
			req.Facebook_friends = (ids == null) ? new List<string>() : ids;
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_list2(req, this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendList2Response payload)
		{
			// The lists are filled in first because the plain List.ForEach calls below would throw
			// on a null list.
			if(payload.Social_friends == null) {
				payload.Social_friends = new List<MsgSocialFriend>();
			}
			if(payload.Applicants == null) {
				payload.Applicants = new List<MsgLegionMember>();
			}
			if(payload.Friends == null) {
				payload.Friends = new List<MsgFriend>();
			}
			if(payload.Recommend_friends == null) {
				payload.Recommend_friends = new List<MsgLegionMember>();
			}
			payload.Social_friends.ForEach((s)=>s.ToLocalTime());
			payload.Applicants.ForEach((m)=>m.ToLocalTime());
			payload.Friends.ForEach((f)=>f.ToLocalTime());
			payload.Recommend_friends.ForEach((m)=>m.ToLocalTime());
		}
	}
}
