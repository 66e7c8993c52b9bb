/*
 * Sends a present to one target id under a social type. Preprocess converts both the sender's lord
 * data and the exchanged friend in the response to local time.
 */
using UnityEngine;
using LitJson;

namespace com.evlalix.network {
	class SendGiftRequest : PayloadRequest<MsgFriendPresentResponse> {
		MsgFriendPresentRequest req;

		public SendGiftRequest(LzServer server, string socialType, string targetId) : base(server)
		{
			req = new MsgFriendPresentRequest();
			req.Social_type = socialType;
			req.Target_id = targetId;
		}

		protected override void Send (API.APIClient api)
		{
			api.friend_present(req, this.ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess (MsgFriendPresentResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Exchanged_friend.ToLocalTime();
		}
	}
}
