/*
 * Requests friend info for a list of lord ids through friend_info. Preprocess converts each
 * returned member's times to local time.
 */
using System.Collections.Generic;
using com.evlalix.network;

class LordInfoRequest : PayloadRequest<MsgFriendInfoResponse> {
	MsgFriendInfoRequest req;

	public LordInfoRequest(LzServer server, List<string> lordIds) : base(server)
	{
		req = new MsgFriendInfoRequest();
		req.Target_lord_ids = lordIds;
	}

	protected override void Send (API.APIClient api)
	{
		api.friend_info(req, this.ApiCallback, this.ErrorCallback);
	}

	protected override void Preprocess (MsgFriendInfoResponse payload)
	{
		payload.Friends.ForEachEx((MsgLegionMember m)=>m.ToLocalTime());
	}
}
