/*
 * Sends a friend_accept call carrying the applicant id given to the constructor, and hands the
 * inherited success and failure callbacks to the API client.
 */
namespace com.evlalix.network
{
	class AcceptFriendRequest : PayloadRequest<MsgFriendAcceptResponse>
	{	
		private MsgFriendAcceptRequest req;
		
		internal AcceptFriendRequest(LzServer server, string friendId) : base(server) 
		{
			req = new MsgFriendAcceptRequest();
			req.Applicant_id = friendId;
		}

		protected override void Send(API.APIClient api) {
			api.friend_accept (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		/// <summary>
		/// Empty: no part of the response is converted.
		/// </summary>
		protected override void Preprocess(MsgFriendAcceptResponse payload)
		{
		}
	}
}
