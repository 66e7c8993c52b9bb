/*
 * Sends the same land_fieldproceed message as NextExploreSpawnsRequest, with the field id from the
 * constructor, and calls ToLocalTime on the returned field; only the class name tells the two
 * apart.
 */
namespace com.evlalix.network {
	class RefreshBossRequest : PayloadRequest<MsgLandFieldproceedResponse>
	{	
		private MsgLandFieldproceedRequest req;

		internal RefreshBossRequest(LzServer server, string fieldId) : base(server) 
		{
			req = new MsgLandFieldproceedRequest();
			req.Field_id = fieldId;
		}
		protected override void Send(API.APIClient api) {
			api.land_fieldproceed (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgLandFieldproceedResponse payload)
		{
			payload.Field.ToLocalTime();
		}
	}
}
