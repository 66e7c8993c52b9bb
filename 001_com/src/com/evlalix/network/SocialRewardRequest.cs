/*
 * Claims invite rewards for the given social ids and invite tokens, with the social type fixed to
 * FACEBOOK. Preprocess converts the reset time-left value to local time, along with each gained
 * reward and each invited friend in the response.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

namespace com.evlalix.network {
	class SocialRewardRequest : PayloadRequest<MsgAuthInviterewardResponse> {
		MsgAuthInviterewardRequest req;

		internal SocialRewardRequest(LzServer server, List<string> social_ids, List<string> tokens) : base(server)
		{
			req = new MsgAuthInviterewardRequest();
			req.Social_type = "FACEBOOK";
			req.Invite_friends_social_id = social_ids;
			req.Invite_friends_social_invite_token = tokens;
		}

		protected override void Send (API.APIClient api)
		{
			api.auth_invitereward(req, this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgAuthInviterewardResponse payload)
		{
			payload.Invite_resets_in = LocalTime.TimeLeftToLocalTime(payload.Invite_resets_in);
			payload.Gain_rewards.ForEachEx((MsgRewardGain r)=>r.ToLocalTime());
			payload.Invited_friends.ForEachEx((MsgSocialFriend f)=>f.ToLocalTime());
		}
	}
}
