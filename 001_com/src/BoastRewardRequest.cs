/*
 * Sends a boast request that names a social type and a target lord id. Preprocess converts the
 * reward gained in the response to local time.
 */
using UnityEngine;
using LitJson;
using com.evlalix.network;

class BoastRewardRequest : PayloadRequest<MsgFriendBoastResponse> {
	MsgFriendBoastRequest req;

	internal BoastRewardRequest(LzServer server, string socialType, string lordId) : base(server)
	{
		req = new MsgFriendBoastRequest();
		req.Social_type = socialType;
		req.Target_lord_id = lordId;
	}

	protected override void Send (API.APIClient api)
	{
		api.friend_boast(req, this.ApiCallback, this.ErrorCallback);
	}

	protected override void Preprocess (MsgFriendBoastResponse payload)
	{
		payload.Gain_reward.ToLocalTime();
	}
}
