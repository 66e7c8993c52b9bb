/*
 * Builds a friend boast-list request from the given social type and sends it through the API
 * client with the base request's callbacks. Preprocess then converts each returned social friend's
 * times to local time.
 */
using UnityEngine;
using LitJson;
using com.evlalix.network;

class BoastListRequest : PayloadRequest<MsgFriendBoastlistResponse> {
	MsgFriendBoastlistRequest req;

	internal BoastListRequest(LzServer server, string socialType) : base(server)
	{
		req = new MsgFriendBoastlistRequest();
		req.Social_type = socialType;
	}

	protected override void Send (API.APIClient api)
	{
		api.friend_boastlist(req, this.ApiCallback, this.ErrorCallback);
	}

	protected override void Preprocess (MsgFriendBoastlistResponse payload)
	{
		payload.Social_friends.ForEachEx((MsgSocialFriend f)=>{
			f.ToLocalTime();
		});
	}
}
