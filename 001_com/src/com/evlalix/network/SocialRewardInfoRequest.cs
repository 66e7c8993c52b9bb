/*
 * Fetches invite reward info. Preprocess converts the invite reset time-left value to local time.
 * It also replaces a missing invited-friend list with an empty one and converts each invited
 * friend's times.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

namespace com.evlalix.network {
	class SocialRewardInfoRequest : PayloadRequest<MsgAuthInviteinfoResponse> {
		internal SocialRewardInfoRequest(LzServer server) : base(server)
		{
		}

		protected override void Send (API.APIClient api)
		{
			api.auth_inviteinfo(this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgAuthInviteinfoResponse payload)
		{
			payload.Invite_resets_in = LocalTime.TimeLeftToLocalTime(payload.Invite_resets_in);
			if(payload.Invited_friends == null) {
				payload.Invited_friends = new List<MsgSocialFriend>();
			}
			payload.Invited_friends.ForEachEx((MsgSocialFriend f)=>f.ToLocalTime());
		}
	}
}
