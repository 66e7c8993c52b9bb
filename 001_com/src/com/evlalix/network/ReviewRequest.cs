/*
 * Sends the given review status string through auth_review with the inherited callbacks. Like
 * LogoutRequest, it passes true to the VoidRequest base.
 */
namespace com.evlalix.network
{
	class ReviewRequest : VoidRequest
	{
		private MsgAuthReviewRequest req;
		
		internal ReviewRequest(LzServer server, string review)
			: base(server, true)
		{
			this.req = new MsgAuthReviewRequest();
			this.req.Status_review = review;
		}
		
		protected override void Send(API.APIClient api)
		{
			api.auth_review(this.req,
			                new API.SuccessCallback(this.ApiCallback),
			                new API.FailCallback(this.ErrorCallback));
		}
	}
}
